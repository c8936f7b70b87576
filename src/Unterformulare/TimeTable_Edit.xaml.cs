/*
 * Lets a user find a timetable entry (Fahrt), load it into an edit panel and save the changed
 * values into the shared lists held by ModelViews. The filter fields in groupBox1 narrow
 * FahrplanList. Two sub-panels search trains and routes and fill cboZug and cboStrecke, whose
 * selection then serves as a filter. Picking a found Fahrt in cboTimeTableEdit and pressing edit
 * copies it into the gbEditTimeTable fields. Saving validates those fields and replaces the Fahrt
 * in FahrplanList and in each ticket with the same FahrtenNr. Failed checks turn a field red, and
 * its TextChanged handler restores AliceBlue as soon as the user types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using TrainBill.Models;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaktionslogik für TimeTable_Edit.xaml
    /// </summary>
    public partial class TimeTable_Edit : UserControl
    {
        /// <summary>
        /// InitializeComponent builds the controls declared in TimeTable_Edit.xaml, and every
        /// handler below reaches them through their named fields.
        /// </summary>
        public TimeTable_Edit()
        {
            InitializeComponent();
        }

        private void btnDeleteTimeTable_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Loads the chosen Fahrt into the edit panel. The Fahrt's Strecke and Zug become the
        /// selection of two combo boxes, and its text values are copied field by field. Afterwards
        /// the chooser loses its items, so coming back from the edit panel needs a new search.
        /// </summary>
        private void btnEditTimeTable_Click(object sender,RoutedEventArgs e)
        {
            // Without a selection only a hint is shown, and no visibility changes.
            if(cboTimeTableEdit.SelectedValue != null)
            {
                // SelectedValue is converted with Convert.ToInt32 and matched against FahrtenNr in
                // the shared FahrplanList. FirstOrDefault takes the first Fahrt with that number.
                FahrplanModel fahrplan = ModelViews.FahrplanModelView.FahrplanList.FirstOrDefault(f => f.FahrtenNr == Convert.ToInt32(cboTimeTableEdit.SelectedValue));
                Unterformulare.TimeTable_Table.UpdateDatagrid();
                
                // The Fahrt may refer to a route whose number no longer appears in StreckenList.
                // In that case the Fahrt's own Strecke object is added through Union, so the combo
                // still contains it and the selection by number below can succeed. For example, a
                // missing route 7 gives the list plus that one route. When the number is present,
                // the list is bound unchanged.
                List<StreckenModel> streckenSearch = ModelViews.StreckenModelView.StreckenList.FindAll(s => s.StreckenNr == fahrplan.Strecke.StreckenNr);

                if (streckenSearch.Count == 0)
                {
                    streckenSearch.Add(fahrplan.Strecke);

                    cboEditStrecke.ItemsSource = ModelViews.StreckenModelView.StreckenList.Union(streckenSearch);
                }
                else
                    cboEditStrecke.ItemsSource = ModelViews.StreckenModelView.StreckenList;

                // Same rule for the train: a Zug whose number is missing from ZugList is added
                // through Union, so cboEditZug can still select it.
                List<ZugModel> zugSearch = ModelViews.ZugModelView.ZugList.FindAll(z => z.ZugNr == fahrplan.Zug.ZugNr);

                if (zugSearch.Count == 0)
                {
                    zugSearch.Add(fahrplan.Zug);

                    cboEditZug.ItemsSource = ModelViews.ZugModelView.ZugList.Union(zugSearch);
                }
                else
                  cboEditZug.ItemsSource = ModelViews.ZugModelView.ZugList;

                // The selection is set by number, so it relies on the combos' selected value being
                // StreckenNr and ZugNr. It must follow the ItemsSource assignments above, or the
                // value would not be found among the items.
                cboEditStrecke.SelectedValue = fahrplan.Strecke.StreckenNr;
                cboEditZug.SelectedValue = fahrplan.Zug.ZugNr;
                // txtEditFahrtennummer carries the key: btnSaveEditTimeTable parses it again to
                // find the entries it replaces.
                txtEditFahrtennummer.Text = fahrplan.FahrtenNr.ToString();
                txtEditAbfahrtWochentag.Text = fahrplan.AbfahrtZeitWochentag;
                txtEditAbfahrtSamstag.Text = fahrplan.AbfahrtZeitSamstag;
                txtEditAbfahrtSonntag.Text = fahrplan.AbfahrtZeitSonnUndFeiertag;
                txtEditGleisAbfahrt.Text = fahrplan.GleisAbfahrt;
                txtEditGleisAnkunft.Text = fahrplan.GleisAnkunft;
                txtEditPreis.Text = fahrplan.Preis;
                // Unbinding the chooser also drops its selection. After the edit panel closes, the
                // chooser stays empty until btnSearchTimeTable fills it again.
                cboTimeTableEdit.ItemsSource = null;
                // Switches to the edit panel and hides the search box, its chooser and the edit
                // button. btnCancelEdit_Click and btnSaveEditTimeTable restore these four
                // settings.
                gbEditTimeTable.Visibility = Visibility.Visible;
                groupBox1.Visibility = Visibility.Hidden;
                cboTimeTableEdit.Visibility = Visibility.Hidden;
                btnEditTimeTable.Visibility = Visibility.Hidden;
            }
            else
            {
                MessageBox.Show(
                      "Bitte suchen Sie nach einer Fahrt\nund wählen Sie diese in der Liste aus!\nDann kann die Fahrt gelöscht werden.",
                      "Hinweis",
                      MessageBoxButton.OK,
                      MessageBoxImage.Asterisk);
            }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            ClearInputMask();
        }

        /// <summary>
        /// Resets the Fahrt search mask. Emptying both combo selections and all text fields turns
        /// every filter in btnSearchTimeTable into a wildcard. AliceBlue is the neutral background
        /// that removes the red marking a failed check leaves on a field.
        /// </summary>
        private void ClearInputMask()
        {
            cboZug.SelectedItem = null;
            cboStrecke.SelectedItem = null;
            txtFahrplanNr.Text = string.Empty;
            txtAbfahrtSamstag.Text = string.Empty;
            txtAbfahrtSonnUndFeiertag.Text = string.Empty;
            txtAbfahrtWochentag.Text = string.Empty;
            txtGleisAbfahrt.Text = string.Empty;
            txtGleisAnkunft.Text = string.Empty;
            txtPreis.Text = string.Empty;

            txtAbfahrtSamstag.Background = Brushes.AliceBlue;
            txtAbfahrtSonnUndFeiertag.Background = Brushes.AliceBlue;
            txtAbfahrtWochentag.Background = Brushes.AliceBlue;
            txtGleisAbfahrt.Background = Brushes.AliceBlue;
            txtGleisAnkunft.Background = Brushes.AliceBlue;
            txtPreis.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Opens the train search panel in place of the timetable search. Its result fills cboZug,
        /// which btnSearchTimeTable then uses as the train filter.
        /// </summary>
        private void btnSearchTrain_Click(object sender,RoutedEventArgs e)
        {
            gbSearchTrain.Visibility = Visibility.Visible;
            groupBox1.Visibility = Visibility.Hidden;
            cboTimeTableEdit.Visibility = Visibility.Hidden;
            btnEditTimeTable.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Opens the route search panel the same way. Its result fills cboStrecke, the route filter
        /// of btnSearchTimeTable.
        /// </summary>
        private void btnSearchRoute_Click(object sender, RoutedEventArgs e)
        {
            gbRouteSearch.Visibility = Visibility.Visible;
            groupBox1.Visibility = Visibility.Hidden;
            cboTimeTableEdit.Visibility = Visibility.Hidden;
            btnEditTimeTable.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Closes the route panel without searching and restores the search view. Unlike
        /// btnCancelTrain_Click, it keeps the typed route criteria.
        /// </summary>
        private void btnCancelRoute_Click(object sender, RoutedEventArgs e)
        {
            gbRouteSearch.Visibility = Visibility.Hidden;
            groupBox1.Visibility = Visibility.Visible;
            cboTimeTableEdit.Visibility = Visibility.Visible;
            btnEditTimeTable.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Closes the train panel, restores the search view and also empties the train criteria and
        /// their red markings.
        /// </summary>
        private void btnCancelTrain_Click(object sender, RoutedEventArgs e)
        {
            gbSearchTrain.Visibility = Visibility.Hidden;
            groupBox1.Visibility = Visibility.Visible;
            cboTimeTableEdit.Visibility = Visibility.Visible;
            btnEditTimeTable.Visibility = Visibility.Visible;
            ClearTrainInputMask();
        }

        private void btnClearRoute_Click(object sender, RoutedEventArgs e)
        {
            ClearRouteInputMask();
        }

        private void btnClearTrain_Click(object sender, RoutedEventArgs e)
        {
            ClearTrainInputMask();
        }

        /// <summary>
        /// Empties the train criteria and resets their backgrounds, so the next
        /// btnSearchTrainObj_Click treats every criterion as a wildcard.
        /// </summary>
        private void ClearTrainInputMask()
        {
            txtZugnummer.Text = string.Empty;
            txtZugbezeichnung.Text = string.Empty;
            txtAnzahlSchlafplaetzeErsteKlasse.Text = string.Empty;
            txtAnzahlSchlafplaetzeZweiteKlasse.Text = string.Empty;
            txtAnzahlSitzeErsteKlasse.Text = string.Empty;
            txtAnzahlSitzeZweiteKlasse.Text = string.Empty;

            txtZugnummer.Background = Brushes.AliceBlue;
            txtZugbezeichnung.Background = Brushes.AliceBlue;
            txtAnzahlSchlafplaetzeErsteKlasse.Background = Brushes.AliceBlue;
            txtAnzahlSchlafplaetzeZweiteKlasse.Background = Brushes.AliceBlue;
            txtAnzahlSitzeErsteKlasse.Background = Brushes.AliceBlue;
            txtAnzahlSitzeZweiteKlasse.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Empties the route criteria and resets their backgrounds. With all fields empty,
        /// btnSearchRouteObj_Click returns every route.
        /// </summary>
        private void ClearRouteInputMask()
        {
            txtStreckennummer.Text = string.Empty;
            txtDauer.Text = string.Empty;
            txtEntfernung.Text = string.Empty;
            txtStart.Text = string.Empty;
            txtZiel.Text = string.Empty;

            txtStreckennummer.Background = Brushes.AliceBlue;
            txtDauer.Background = Brushes.AliceBlue;
            txtEntfernung.Background = Brushes.AliceBlue;
            txtStart.Background = Brushes.AliceBlue;
            txtZiel.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Searches StreckenList and offers the hits in cboStrecke. Number, Dauer and Entfernung
        /// are checked in that order, and the first invalid one is reported and turned red. An
        /// empty field counts as valid and matches every route, while Start and Ziel are compared
        /// as exact strings.
        /// </summary>
        private void btnSearchRouteObj_Click(object sender, RoutedEventArgs e)
        {
            List<StreckenModel> foundList;
            // Dots are turned into commas both here and in the filter below, so the check and the
            // comparison see the same text.
            if (Utilities.IsPositiveInt(txtStreckennummer.Text.Replace('.', ',')) || (txtStreckennummer.Text.Equals(string.Empty)))
            {
                if (Utilities.IsTimeSpan(txtDauer.Text) || (txtDauer.Text.Equals(string.Empty)))
                {
                    if(Utilities.IsPositiveDouble(txtEntfernung.Text.Replace('.',',')) || (txtEntfernung.Text.Equals(string.Empty)))
                    {
                        // With a Dauer given, both sides are compared in their string form. For
                        // example, a typed "1:30" is parsed by TimeSpan.Parse into 1 hour 30
                        // minutes and compared as "01:30:00" with the string form of each route's
                        // Dauer.
                        if (Utilities.IsTimeSpan(txtDauer.Text) && !txtDauer.Text.Equals(string.Empty))
                        {
                            // Each criterion reads "value equals field or field is empty", joined
                            // with the non-short-circuit & and |, so every operand is evaluated
                            // for every route. Entfernung is compared as text: a typed "12.5"
                            // becomes "12,5" and matches only where the route's value prints as
                            // "12,5" in the current culture.
                            foundList = ModelViews.StreckenModelView.StreckenList.FindAll(
                            x => (x.StreckenNr == Utilities.TryToConvertToInt(txtStreckennummer.Text.Replace('.',',')) | (txtStreckennummer.Text.Equals(string.Empty))) &
                                (x.Start.Equals(txtStart.Text) | (txtStart.Text.Equals(string.Empty))) &
                                (x.Ziel.Equals(txtZiel.Text) | (txtZiel.Text.Equals(string.Empty))) &
                                (x.Entfernung.ToString().Equals(txtEntfernung.Text.Replace('.', ',')) | (txtEntfernung.Text.Equals(string.Empty))) &
                                (x.Dauer.ToString().Equals(TimeSpan.Parse(txtDauer.Text.Replace('.', ',')).ToString())));
                        }
                        else
                        {
                            // Same filter without the Dauer comparison. The enclosing checks reach
                            // this branch only with txtDauer empty, so its last term is true.
                            foundList = ModelViews.StreckenModelView.StreckenList.FindAll(
                            x => (x.StreckenNr == Utilities.TryToConvertToInt(txtStreckennummer.Text.Replace('.',',')) | (txtStreckennummer.Text.Equals(string.Empty))) &
                                (x.Start.Equals(txtStart.Text) | (txtStart.Text.Equals(string.Empty))) &
                                (x.Ziel.Equals(txtZiel.Text) | (txtZiel.Text.Equals(string.Empty))) &
                                (x.Entfernung.ToString().Equals(txtEntfernung.Text.Replace('.', ',')) | (txtEntfernung.Text.Equals(string.Empty))) &
                                (txtDauer.Text.Equals(string.Empty)));
                        }

                        // A default-constructed StreckenModel is added to every result, so the
                        // list is never empty and Count > 1 means at least one real hit. Two
                        // matching routes give 3 entries and the panel closes; no match gives 1
                        // entry and only the message appears.
                        foundList.Add(new StreckenModel());

                        // The previous result is unbound first, so after a search without hits
                        // cboStrecke is left empty instead of showing an older result.
                        cboStrecke.ItemsSource = null;

                        if (foundList.Count > 1)
                        {
                            cboStrecke.ItemsSource = foundList;
                            gbRouteSearch.Visibility = Visibility.Hidden;
                            groupBox1.Visibility = Visibility.Visible;
                            cboTimeTableEdit.Visibility = Visibility.Visible;
                            btnEditTimeTable.Visibility = Visibility.Visible;
                        }
                        else
                            MessageBox.Show(
                                            "Es wurde kein Eintrag gefunden!",
                                            "Hinweis",
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(
                                           "Die Entfernung hat nicht das korrekte Format!\nSie darf nur ganze Zahlen oder Kommazahlen enthalten.",
                                           "Fehler",
                                           MessageBoxButton.OK,
                                           MessageBoxImage.Error);

                        // The red background stays until the user types in the field, whose
                        // TextChanged handler restores AliceBlue.
                        txtEntfernung.Background = Brushes.Red;
                    }
                }
                else
                {
                    MessageBox.Show(
                                          "Die Dauer hat nicht das korrekte Format!\nFormat: hh:mm",
                                          "Fehler",
                                          MessageBoxButton.OK,
                                          MessageBoxImage.Error);

                    txtDauer.Background = Brushes.Red;
                }
            }
            else
            {
                MessageBox.Show(
                                        "Die Streckennummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen.",
                                        "Fehler",
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Error);

                txtStreckennummer.Background = Brushes.Red;
            }
        }

        /// <summary>
        /// Searches ZugList and offers the hits in cboZug, following the same wildcard rule as the
        /// route search. Only the train number is validated, and without the dot-to-comma
        /// replacement. Bezeichnung and the four counts are compared as text against the model
        /// values' string form, so a typed "080" does not match a count of 80.
        /// </summary>
        private void btnSearchTrainObj_Click(object sender, RoutedEventArgs e)
        {
            List<ZugModel> foundList;
            if (Utilities.IsPositiveInt(txtZugnummer.Text) || (txtZugnummer.Text.Equals(string.Empty)))
            {
                foundList = ModelViews.ZugModelView.ZugList.FindAll(
                                    x => (x.ZugNr == Utilities.TryToConvertToInt(txtZugnummer.Text) | (txtZugnummer.Text.Equals(string.Empty))) &
                                    (x.Bezeichnung.Equals(txtZugbezeichnung.Text) | (txtZugbezeichnung.Text.Equals(string.Empty))) &
                                    (x.AnzahlErsteKlasseSitze.ToString().Equals(txtAnzahlSitzeErsteKlasse.Text) | (txtAnzahlSitzeErsteKlasse.Text.Equals(string.Empty))) &
                                    (x.AnzahlZweiteKlasseSitzplaetze.ToString().Equals(txtAnzahlSitzeZweiteKlasse.Text) | (txtAnzahlSitzeZweiteKlasse.Text.Equals(string.Empty))) &
                                    (x.AnzahlErsteKlasseSchlafplaetze.ToString().Equals(txtAnzahlSchlafplaetzeErsteKlasse.Text) | (txtAnzahlSchlafplaetzeErsteKlasse.Text.Equals(string.Empty))) &
                                    (x.AnzahlZweiteKlasseSchlafplaetze.ToString().Equals(txtAnzahlSchlafplaetzeZweiteKlasse.Text) | (txtAnzahlSchlafplaetzeZweiteKlasse.Text.Equals(string.Empty))));

                // Same sentinel rule: the added empty ZugModel makes the count 1 when nothing
                // matched, so only a count above 1 closes the panel.
                foundList.Add(new ZugModel());

                cboZug.ItemsSource = null;

                if (foundList.Count > 1)
                {
                    cboZug.ItemsSource = foundList;
                    gbSearchTrain.Visibility = Visibility.Hidden;
                    groupBox1.Visibility = Visibility.Visible;
                    cboTimeTableEdit.Visibility = Visibility.Visible;
                    btnEditTimeTable.Visibility = Visibility.Visible;
                }
                else
                    MessageBox.Show(
                                            "Es wurde kein Eintrag gefunden!",
                                            "Hinweis",
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Asterisk);
            }
            else
            {
                MessageBox.Show(
                                       "Die Zugnummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen.",
                                       "Fehler",
                                       MessageBoxButton.OK,
                                       MessageBoxImage.Error);

                txtZugnummer.Background = Brushes.Red;
            }
        }

        /// <summary>
        /// Filters FahrplanList with the search mask and binds the hits to cboTimeTableEdit. The
        /// three departure times must be time spans or empty, and the price must be a currency or
        /// empty. The first failed check is reported and its field turned red. Any criterion that
        /// is empty, or 0 for the combos, matches every Fahrt.
        /// </summary>
        private void btnSearchTimeTable(object sender, RoutedEventArgs e)
        {            
            if(Utilities.IsTimeSpan(txtAbfahrtWochentag.Text) || (txtAbfahrtWochentag.Text.Equals(string.Empty)))
            {
                if(Utilities.IsTimeSpan(txtAbfahrtSamstag.Text) || (txtAbfahrtSamstag.Text.Equals(string.Empty)))
                {
                    if(Utilities.IsTimeSpan(txtAbfahrtSonnUndFeiertag.Text) || (txtAbfahrtSonnUndFeiertag.Text.Equals(string.Empty)))
                    {
                        if ((txtGleisAbfahrt.Text.Length > 0) || (txtGleisAbfahrt.Text.Equals(string.Empty)))
                        {
                            if ((txtGleisAbfahrt.Text.Length > 0) || (txtGleisAbfahrt.Text.Equals(string.Empty)))
                            {
                                if(Utilities.IsCurrency(txtPreis.Text.Replace(".",",")) || txtPreis.Text.Equals(string.Empty))
                                {
                                    // The price is brought into the same currency text as stored
                                    // prices. For example, "12.5 €" becomes "12,5 €", loses its
                                    // trailing blanks and euro signs to give "12,5", and is
                                    // formatted with {0:C}, which under a German culture gives
                                    // "12,50 €". If the trimmed text is not a positive double,
                                    // preis stays empty.
                                    string preis = string.Empty;

                                    if(Utilities.IsPositiveDouble(txtPreis.Text.Replace(".", ",").TrimEnd(new char[] { ' ', '€' })))
                                    {
                                        preis = string.Format("{0:C}", Convert.ToDouble(txtPreis.Text.Replace(".", ",").TrimEnd(new char[] { ' ', '€' })));
                                    }

                                    // 0 stands for "no route or train chosen" and disables that
                                    // filter. A selected entry is unboxed with (int), so the
                                    // combos' selected value must be a boxed int; a selected entry
                                    // whose value is 0 also disables the filter.
                                    int selItemStrecke = 0;

                                    int selItemZug = 0;

                                    if(cboStrecke.SelectedItem != null)
                                    {
                                        selItemStrecke = (int)cboStrecke.SelectedValue;
                                    }

                                    if (cboZug.SelectedItem != null)
                                    {
                                        selItemZug = (int)cboZug.SelectedValue;
                                    }

                                    // The terms are joined without short-circuiting, as in the
                                    // route search, and times, tracks and price are compared as
                                    // exact strings. For example, with only Samstag "08:15"
                                    // filled, every Fahrt whose AbfahrtZeitSamstag is exactly
                                    // "08:15" is found, while "8:15" would find none of them.
                                    List<FahrplanModel> foundList = ModelViews.FahrplanModelView.FahrplanList.FindAll(
                                        x => (x.FahrtenNr == Utilities.TryToConvertToInt(txtFahrplanNr.Text.Replace('.', ',')) | (txtFahrplanNr.Text.Equals(string.Empty))) &
                                       (x.Zug.ZugNr == selItemZug | selItemZug == 0) &
                                       (x.Strecke.StreckenNr == selItemStrecke | selItemStrecke == 0) &
                                       (x.AbfahrtZeitWochentag.Equals(txtAbfahrtWochentag.Text) | (txtAbfahrtWochentag.Text.Equals(string.Empty))) &
                                       (x.AbfahrtZeitSamstag.Equals(txtAbfahrtSamstag.Text) | (txtAbfahrtSamstag.Text.Equals(string.Empty))) &
                                       (x.AbfahrtZeitSonnUndFeiertag.Equals(txtAbfahrtSonnUndFeiertag.Text) | (txtAbfahrtSonnUndFeiertag.Text.Equals(string.Empty))) &
                                       (x.GleisAbfahrt.Equals(txtGleisAbfahrt.Text) | (txtGleisAbfahrt.Text.Equals(string.Empty))) &
                                       (x.Preis.Equals(preis) | (txtPreis.Text.Equals(string.Empty))) &
                                       (x.GleisAnkunft.Equals(txtGleisAnkunft.Text) | (txtGleisAnkunft.Text.Equals(string.Empty))));

                                    // Unbinding first clears the old selection before the new
                                    // list, which may be empty, is bound. With zero hits the
                                    // chooser stays empty and a hint follows.
                                    cboTimeTableEdit.ItemsSource = null;
                                    cboTimeTableEdit.ItemsSource = foundList;

                                    if (foundList.Count == 0)
                                    {
                                        MessageBox.Show("Es konnte keine Fahrt gefundnen werden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Die Eingabe im Feld 'Preis' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                                    txtPreis.Background = Brushes.Red;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Die Eingabe im Feld 'Gleis Ankunft' ist fehlerhaft!","Fehler",MessageBoxButton.OK,MessageBoxImage.Error);
                                txtGleisAnkunft.Background = Brushes.Red;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Die Eingabe im Feld 'Gleis Abfahrt' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                            txtGleisAbfahrt.Background = Brushes.Red;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Die Eingabe im Feld 'Abfahrtszeit Sonn- und Feiertags' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        txtAbfahrtSonnUndFeiertag.Background = Brushes.Red;
                    }
                }
                else
                {
                    MessageBox.Show("Die Eingabe im Feld 'Abfahrtszeit Samstag' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                    txtAbfahrtSamstag.Background = Brushes.Red;
                }
            }
            else
            {
                MessageBox.Show("Die Eingabe im Feld 'Abfahrtszeit Wochentag' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                txtAbfahrtWochentag.Background = Brushes.Red;
            }
        }

        /// <summary>
        /// Leaves the edit panel without saving, restores the search view and empties the edit
        /// fields. The FahrplanList entry is not touched.
        /// </summary>
        private void btnCancelEdit_Click(object sender, RoutedEventArgs e)
        {
            gbEditTimeTable.Visibility = Visibility.Hidden;
            groupBox1.Visibility = Visibility.Visible;
            cboTimeTableEdit.Visibility = Visibility.Visible;
            btnEditTimeTable.Visibility = Visibility.Visible;
            ClearEditInputMask();
        }

        private void btnEditClear_Click(object sender, RoutedEventArgs e)
        {
            ClearEditInputMask();
        }

        /// <summary>
        /// Empties the edit fields except txtEditFahrtennummer, which btnEditTimeTable_Click fills
        /// and btnSaveEditTimeTable reads to find the entry.
        /// </summary>
        private void ClearEditInputMask()
        {
            cboEditZug.SelectedItem = null;
            cboEditStrecke.SelectedItem = null;
            txtEditAbfahrtSamstag.Text = string.Empty;
            txtEditAbfahrtSonntag.Text = string.Empty;
            txtEditAbfahrtWochentag.Text = string.Empty;
            txtEditGleisAbfahrt.Text = string.Empty;
            txtEditGleisAnkunft.Text = string.Empty;
            txtEditPreis.Text = string.Empty;

            txtEditAbfahrtSamstag.Background = Brushes.AliceBlue;
            txtEditAbfahrtSonntag.Background = Brushes.AliceBlue;
            txtEditAbfahrtWochentag.Background = Brushes.AliceBlue;
            txtEditGleisAbfahrt.Background = Brushes.AliceBlue;
            txtEditGleisAnkunft.Background = Brushes.AliceBlue;
            txtEditPreis.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Writes the edit panel back. Checks run in this order: route chosen, train chosen, at
        /// least one departure time filled, each filled time a valid time span, both tracks
        /// non-empty, price a currency. The first failure shows a message and turns the field red
        /// where there is one. On success, the number in txtEditFahrtennummer decides which entries
        /// are replaced.
        /// </summary>
        private void btnSaveEditTimeTable(object sender,RoutedEventArgs e)
        {
            if (cboEditStrecke.SelectedValue != null)
            {
                if (cboEditZug.SelectedValue != null)
                {
                    // At least one of the three times must be filled. For example, with only
                    // Sonntag "10:00" filled this check passes, and the following checks accept
                    // the two empty times.
                    if (!txtEditAbfahrtWochentag.Text.Equals(string.Empty) ||
                       !txtEditAbfahrtSamstag.Text.Equals(string.Empty) ||
                       !txtEditAbfahrtSonntag.Text.Equals(string.Empty))
                    {
                        if (Utilities.IsTimeSpan(txtEditAbfahrtWochentag.Text) || (txtEditAbfahrtWochentag.Text.Equals(string.Empty)))
                        {
                            if (Utilities.IsTimeSpan(txtEditAbfahrtSamstag.Text) || (txtEditAbfahrtSamstag.Text.Equals(string.Empty)))
                            {
                                if (Utilities.IsTimeSpan(txtEditAbfahrtSonntag.Text) || (txtEditAbfahrtSonntag.Text.Equals(string.Empty)))
                                {
                                    if (txtEditGleisAbfahrt.Text.Length > 0)
                                    {
                                        if (txtEditGleisAnkunft.Text.Length > 0)
                                        {
                                            if (Utilities.IsCurrency(txtEditPreis.Text.Replace(".", ",")))
                                            {
                                                // The selected objects themselves go into the new
                                                // Fahrt. It therefore refers to the route and train
                                                // instances in the combos, including one added
                                                // through Union in btnEditTimeTable_Click.
                                                StreckenModel strecke = (StreckenModel)cboEditStrecke.SelectedItem;
                                                ZugModel zug = (ZugModel)cboEditZug.SelectedItem;

                                                // The entry is replaced by a new FahrplanModel at
                                                // the same index instead of being changed in place,
                                                // so the number and the list position stay the same.
                                                // The price is stored in {0:C} form: "19.9" becomes
                                                // "19,90 €" under a German culture. Every entry with
                                                // that number is replaced, and the grid update runs
                                                // once per replacement.
                                                for (int i = 0; i < ModelViews.FahrplanModelView.FahrplanList.Count; i++)
                                                {
                                                    if (ModelViews.FahrplanModelView.FahrplanList[i].FahrtenNr == Convert.ToInt32(txtEditFahrtennummer.Text))
                                                    {
                                                        ModelViews.FahrplanModelView.FahrplanList[i] = new FahrplanModel(
                                                                                                        Convert.ToInt32(txtEditFahrtennummer.Text),
                                                                                                        strecke,
                                                                                                        zug,
                                                                                                        txtEditAbfahrtWochentag.Text,
                                                                                                        txtEditAbfahrtSamstag.Text,
                                                                                                        txtEditAbfahrtSonntag.Text,
                                                                                                        txtEditGleisAbfahrt.Text,
                                                                                                        txtEditGleisAnkunft.Text,
                                                                                                        string.Format("{0:C}", Convert.ToDouble(txtEditPreis.Text.Replace(".",",").TrimEnd(new char[] { ' ', '€' }))));

                                                        Unterformulare.TimeTable_Table.UpdateDatagrid();
                                                    }
                                                }                                               
                                                // Tickets hold their own Fahrt reference, which the
                                                // replacement above does not reach. Each ticket
                                                // whose Fahrt has this number therefore receives a
                                                // freshly built FahrplanModel with the same values,
                                                // so each ticket gets its own instance.
                                                for (int i = 0; i < ModelViews.TicketModelView.TicketList.Count; i++)
                                                {
                                                    if (ModelViews.TicketModelView.TicketList[i].Fahrt.FahrtenNr == Convert.ToInt32(txtEditFahrtennummer.Text))
                                                    {
                                                        ModelViews.TicketModelView.TicketList[i].Fahrt = new FahrplanModel(
                                                                                                        Convert.ToInt32(txtEditFahrtennummer.Text),
                                                                                                        strecke,
                                                                                                        zug,
                                                                                                        txtEditAbfahrtWochentag.Text,
                                                                                                        txtEditAbfahrtSamstag.Text,
                                                                                                        txtEditAbfahrtSonntag.Text,
                                                                                                        txtEditGleisAbfahrt.Text,
                                                                                                        txtEditGleisAnkunft.Text,
                                                                                                        string.Format("{0:C}", Convert.ToDouble(txtEditPreis.Text.Replace(".", ",").TrimEnd(new char[] { ' ', '€' }))));

                                                        Unterformulare.Ticket_Table.UpdateDatagrid();

                                                        // ClearInputMask empties the Fahrt search mask, not
                                                        // the edit fields, and runs only when at least one
                                                        // ticket matched.
                                                        ClearInputMask();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Die Eingabe im Feld 'Preis' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                                                txtEditPreis.Background = Brushes.Red;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Die Eingabe im Feld 'Gleis Ankunft' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                                            txtEditGleisAnkunft.Background = Brushes.Red;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Die Eingabe im Feld 'Gleis Abfahrt' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                                        txtEditGleisAbfahrt.Background = Brushes.Red;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Die Eingabe im Feld 'Abfahrtszeit Sonn- und Feiertags' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                                    txtEditAbfahrtSonntag.Background = Brushes.Red;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Die Eingabe im Feld 'Abfahrtszeit Samstag' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                                txtEditAbfahrtSamstag.Background = Brushes.Red;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Die Eingabe im Feld 'Abfahrtszeit Wochentag' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                            txtEditAbfahrtWochentag.Background = Brushes.Red;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Bitte geben Sie eine Abfahrtszeit ein!","Fehler",MessageBoxButton.OK,MessageBoxImage.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Es wurde kein Zug ausgewählt!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
             else
            {
                MessageBox.Show("Es wurde keine Strecke ausgewählt!","Fehler",MessageBoxButton.OK,MessageBoxImage.Error);
            }

            // Runs after every outcome, success or failed check: the edit panel closes and the
            // search view returns, while the edit fields keep their contents.
            gbEditTimeTable.Visibility = Visibility.Hidden;
            groupBox1.Visibility = Visibility.Visible;
            cboTimeTableEdit.Visibility = Visibility.Visible;
            btnEditTimeTable.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Each TextChanged handler restores the neutral AliceBlue background as soon as its field
        /// changes. A red marking from a failed check therefore lasts only until the user starts
        /// correcting the field.
        /// </summary>
        private void txtGleisAnkunft_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtGleisAnkunft.Background = Brushes.AliceBlue;
        }

        private void txtGleisAbfahrt_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtGleisAbfahrt.Background = Brushes.AliceBlue;
        }

        private void txtAbfahrtSonnUndFeiertag_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAbfahrtSonnUndFeiertag.Background = Brushes.AliceBlue;
        }

        private void txtAbfahrtSamstag_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAbfahrtSamstag.Background = Brushes.AliceBlue;
        }

        private void txtAbfahrtWochentag_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAbfahrtWochentag.Background = Brushes.AliceBlue;
        }

        private void txtPreis_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtPreis.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// The train search fields follow the same pattern, undoing the red marking set by
        /// btnSearchTrainObj_Click once the user types.
        /// </summary>
        private void txtAnzahlSitzeErsteKlasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAnzahlSitzeErsteKlasse.Background = Brushes.AliceBlue;
        }

        private void txtAnzahlSitzeZweiteKlasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAnzahlSitzeZweiteKlasse.Background = Brushes.AliceBlue;
        }

        private void txtAnzahlSchlafplaetzeErsteKlasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAnzahlSchlafplaetzeErsteKlasse.Background = Brushes.AliceBlue;
        }

        private void txtAnzahlSchlafplaetzeZweiteKlasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAnzahlSchlafplaetzeZweiteKlasse.Background = Brushes.AliceBlue;
        }

        private void txtZugbezeichnung_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtZugbezeichnung.Background = Brushes.AliceBlue;
        }

        private void txtZugnummer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtZugnummer.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// The route search fields follow the same pattern for markings set by
        /// btnSearchRouteObj_Click.
        /// </summary>
        private void txtStart_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtStart.Background = Brushes.AliceBlue;
        }

        private void txtZiel_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtZiel.Background = Brushes.AliceBlue;
        }

        private void txtDauer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtDauer.Background = Brushes.AliceBlue;
        }

        private void txtEntfernung_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEntfernung.Background = Brushes.AliceBlue;
        }

        private void txtStreckennummer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtStreckennummer.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// The edit panel fields follow the same pattern for markings set by btnSaveEditTimeTable.
        /// </summary>
        private void txtEditGleisAnkunft_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditGleisAnkunft.Background = Brushes.AliceBlue;
        }

        private void txtEditGleisAbfahrt_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditGleisAbfahrt.Background = Brushes.AliceBlue;
        }

        private void txtEditAbfahrtSonntag_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditAbfahrtSonntag.Background = Brushes.AliceBlue;
        }

        private void txtEditAbfahrtSamstag_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditAbfahrtSamstag.Background = Brushes.AliceBlue;
        }

        private void txtEditAbfahrtWochentag_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditAbfahrtWochentag.Background = Brushes.AliceBlue;
        }

        private void txtEditFahrtennummer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditFahrtennummer.Background = Brushes.AliceBlue;
        }

        private void txtEditPreis_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditPreis.Background = Brushes.AliceBlue;
        }
    }
}
