/*
 * A WPF user control for adding a timetable entry. The main panel, groupBox1, takes a route and a
 * train from two combo boxes, plus departure times, platforms and a price. The route and train
 * search panels, gbRouteSearch and gbSearchTrain, each take the place of the main panel. Each one
 * filters the shared list StreckenModelView.StreckenList or ZugModelView.ZugList, fills its combo
 * box with the matches and swaps back to the main panel. A failed check shows a message box and
 * paints its field red, and that field's TextChanged handler later resets it to AliceBlue. Adding
 * builds a FahrplanModel with a random unused number, appends it to
 * FahrplanModelView.FahrplanList, refreshes the TimeTable_Table grid and clears all three input
 * masks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using TrainBill.ModelViews;
using TrainBill.Models;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaction logic for TimeTable_Add.xaml
    /// </summary>
    public partial class TimeTable_Add : UserControl
    {
        public TimeTable_Add()
        {
            // Builds the controls declared in the XAML, so every named field used by the handlers
            // below exists only after this call.
            InitializeComponent();
        }

        /// <summary>
        /// Leaves the route search without changing cboStrecke, so an earlier selection or result
        /// list stays as it was.
        /// </summary>
        private void btnCancelRoute_Click(object sender, RoutedEventArgs e)
        {
            gbRouteSearch.Visibility = System.Windows.Visibility.Collapsed;
            groupBox1.Visibility = System.Windows.Visibility.Visible;
            ClearRouteInputMask();
        }

        /// <summary>
        /// Mirrors btnCancelRoute_Click for the train search: the panel closes, the main panel
        /// returns and only the train search fields are cleared, while cboZug keeps its items and
        /// selection.
        /// </summary>
        private void btnCancelTrain_Click(object sender, RoutedEventArgs e)
        {
            gbSearchTrain.Visibility = System.Windows.Visibility.Collapsed;
            groupBox1.Visibility = System.Windows.Visibility.Visible;
            ClearTrainInputMask();
        }

        /// <summary>
        /// Only toggles visibility, so the search fields show whatever text they held when the
        /// panel was last closed without clearing.
        /// </summary>
        private void btnSearchRoute_Click(object sender, RoutedEventArgs e)
        {
            gbRouteSearch.Visibility = System.Windows.Visibility.Visible;
            groupBox1.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void btnSearchTrain_Click(object sender, RoutedEventArgs e)
        {
            gbSearchTrain.Visibility = System.Windows.Visibility.Visible;
            groupBox1.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Clears the main mask but not the combo boxes' ItemsSource, so the results of earlier
        /// searches stay available for a new selection.
        /// </summary>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            ClearInputMask();
        }

        private void btnClearTrain_Click(object sender, RoutedEventArgs e)
        {
            ClearTrainInputMask();
        }

        private void btnClearRoute_Click(object sender, RoutedEventArgs e)
        {
            ClearRouteInputMask();
        }

        /// <summary>
        /// Empties the train search fields and resets their backgrounds from the red error colour
        /// to the default AliceBlue.
        /// </summary>
        private void ClearTrainInputMask()
        {
            txtZugnummer.Text = String.Empty;
            txtZugbezeichnung.Text = String.Empty;
            txtAnzahlSchlafplaetzeErsteKlasse.Text = String.Empty;
            txtAnzahlSchlafplaetzeZweiteKlasse.Text = String.Empty;
            txtAnzahlSitzeErsteKlasse.Text = String.Empty;
            txtAnzahlSitzeZweiteKlasse.Text = String.Empty;
            txtZugnummer.Background = System.Windows.Media.Brushes.AliceBlue;
            txtZugbezeichnung.Background = System.Windows.Media.Brushes.AliceBlue;
            txtAnzahlSchlafplaetzeErsteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
            txtAnzahlSchlafplaetzeZweiteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
            txtAnzahlSitzeErsteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
            txtAnzahlSitzeZweiteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Setting SelectedItem to null also makes SelectedValue null, so btnAdd_Click will demand
        /// a new route and train selection.
        /// </summary>
        private void ClearInputMask()
        {
            cboZug.SelectedItem = null;
            cboStrecke.SelectedItem = null;
            txtAbfahrtSamstag.Text = String.Empty;
            txtAbfahrtSonnUndFeiertag.Text = String.Empty;
            txtAbfahrtWochentag.Text = String.Empty;
            txtGleisAbfahrt.Text = String.Empty;
            txtGleisAnkunft.Text = String.Empty;
            txtPreis.Text = String.Empty;
            txtAbfahrtSamstag.Background = System.Windows.Media.Brushes.AliceBlue;
            txtAbfahrtSonnUndFeiertag.Background = System.Windows.Media.Brushes.AliceBlue;
            txtAbfahrtWochentag.Background = System.Windows.Media.Brushes.AliceBlue;
            txtGleisAbfahrt.Background = System.Windows.Media.Brushes.AliceBlue;
            txtGleisAnkunft.Background = System.Windows.Media.Brushes.AliceBlue;
            txtPreis.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Empties the route search fields and removes any red error highlighting left by
        /// btnSearchRouteObj_Click.
        /// </summary>
        private void ClearRouteInputMask()
        {
            txtStreckennummer.Text = String.Empty;
            txtDauer.Text = String.Empty;
            txtEntfernung.Text = String.Empty;
            txtStart.Text = String.Empty;
            txtZiel.Text = String.Empty;
            txtStreckennummer.Background = System.Windows.Media.Brushes.AliceBlue;
            txtDauer.Background = System.Windows.Media.Brushes.AliceBlue;
            txtEntfernung.Background = System.Windows.Media.Brushes.AliceBlue;
            txtStart.Background = System.Windows.Media.Brushes.AliceBlue;
            txtZiel.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Searches routes by the filled fields only; an empty field acts as a wildcard. Number,
        /// duration and distance are checked in that order, and only the first invalid one is
        /// reported. Dots are turned into commas before checking, so "12.5" is tested as "12,5".
        /// Distance, start and destination are matched by exact, case-sensitive string equality.
        /// For example, the distance text must equal Entfernung.ToString() in the current culture
        /// character for character.
        /// </summary>
        private void btnSearchRouteObj_Click(object sender, RoutedEventArgs e)
        {

            List<StreckenModel> liste;
            if (Utilities.IsPositiveInt(txtStreckennummer.Text.Replace('.',',')) || txtStreckennummer.Text.Equals(String.Empty))
            {
                if (Utilities.IsTimeSpan(txtDauer.Text) || txtDauer.Text.Equals(String.Empty))
                {
                    if (Utilities.IsPositiveDouble(txtEntfernung.Text.Replace('.', ',')) || txtEntfernung.Text.Equals(String.Empty))
                    {
                        // Because the check above already ensures the duration is empty or a valid
                        // time span, this test is true exactly when a duration was entered.
                        if (Utilities.IsTimeSpan(txtDauer.Text) && !txtDauer.Text.Equals(String.Empty))
                        {
                            // Durations are compared as normalised strings: TimeSpan.Parse turns
                            // "1:30" into a value whose ToString is "01:30:00", which must equal
                            // Dauer.ToString(). The route number text is converted again for every
                            // list element.
                            liste = StreckenModelView.StreckenList.FindAll(
                                delegate(StreckenModel x) 
                                { return (x.StreckenNr == Utilities.TryToConvertToInt(txtStreckennummer.Text.Replace('.', ','))
                                    || txtStreckennummer.Text.Equals(String.Empty))
                                    &&   (x.Start.Equals(txtStart.Text) || txtStart.Text.Equals(String.Empty))
                                    &&   (x.Ziel.Equals(txtZiel.Text) || txtZiel.Text.Equals(String.Empty))
                                    &&   (x.Entfernung.ToString().Equals(txtEntfernung.Text.Replace('.',','))
                                    || txtEntfernung.Text.Equals(String.Empty))
                                    &&   x.Dauer.ToString().Equals(TimeSpan.Parse(txtDauer.Text.Replace('.', ',')).ToString());
                                }
                                );
                        } 
                        else
                        {
                            // Reached only when txtDauer is empty, so the final term of this
                            // filter is always true and duration plays no part in the match.
                            liste = StreckenModelView.StreckenList.FindAll(
                                    delegate(StreckenModel x)
                                    {
                                        return (x.StreckenNr == Utilities.TryToConvertToInt(txtStreckennummer.Text.Replace('.', ','))
                                    || txtStreckennummer.Text.Equals(String.Empty))
                                    && (x.Start.Equals(txtStart.Text) || txtStart.Text.Equals(String.Empty))
                                    && (x.Ziel.Equals(txtZiel.Text) || txtZiel.Text.Equals(String.Empty))
                                    && (x.Entfernung.ToString().Equals(txtEntfernung.Text.Replace('.', ',')) 
                                    || txtEntfernung.Text.Equals(String.Empty))
                                    && txtDauer.Text.Equals(String.Empty);
                                }
                                );
                        }

                        // Cleared before the result is applied, so a search with no match also
                        // empties the route combo box instead of leaving older results in it.
                        cboStrecke.ItemsSource = null;
                        // On a match the inputs are cleared and the main panel returns. With no
                        // match the search panel stays open with its inputs, so the user can
                        // adjust them.
                        if (liste != null && liste.Count > 0)
                        {
                            cboStrecke.ItemsSource = liste;
                            ClearRouteInputMask();
                            gbRouteSearch.Visibility = System.Windows.Visibility.Collapsed;
                            groupBox1.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            MessageBox.Show("Es wurde kein Eintrag gefunden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Die Entfernung hat nicht das korrekte Format!\nSie darf nur ganze Zahlen oder Kommazahlen enthalten.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                        // Stays red until the user edits the field or the route mask is cleared.
                        txtEntfernung.Background = System.Windows.Media.Brushes.Red;
                    }
                }
                else
                {
                    MessageBox.Show("Die Dauer hat nicht das korrekte Format!\nFormat: hh:mm", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                    txtDauer.Background = System.Windows.Media.Brushes.Red;
                }
            }
            else
            {
                MessageBox.Show("Die Streckennummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                // The search does not run at all when the number is invalid, so cboStrecke keeps
                // its previous items.
                txtStreckennummer.Background = System.Windows.Media.Brushes.Red;
            }
        }

        /// <summary>
        /// Searches trains the same way as the route search, with empty fields as wildcards. Only
        /// the train number is validated. The seat and sleeper counts are compared as strings
        /// against the numbers' ToString, so non-numeric or zero-padded text like "080" matches
        /// nothing rather than raising an error.
        /// </summary>
        private void btnSearchTrainObj_Click(object sender, RoutedEventArgs e)
        {
            List<ZugModel> liste;
            if (Utilities.IsPositiveInt(txtZugnummer.Text) || txtZugnummer.Text.Equals(String.Empty))
            {
                // The description must equal Bezeichnung exactly, including case and surrounding
                // spaces.
                liste = ZugModelView.ZugList.FindAll(
                    delegate(ZugModel x)
                    {
                        return (x.ZugNr == Utilities.TryToConvertToInt(txtZugnummer.Text)
                            || txtZugnummer.Text.Equals(String.Empty))
                            && (x.Bezeichnung.Equals(txtZugbezeichnung.Text) || txtZugbezeichnung.Text.Equals(String.Empty))
                            && (x.AnzahlErsteKlasseSitze.ToString().Equals(txtAnzahlSitzeErsteKlasse.Text) 
                            || txtAnzahlSitzeErsteKlasse.Text.Equals(String.Empty))
                            && (x.AnzahlZweiteKlasseSitzplaetze.ToString().Equals(txtAnzahlSitzeZweiteKlasse.Text) 
                            || txtAnzahlSitzeZweiteKlasse.Text.Equals(String.Empty))
                            && (x.AnzahlErsteKlasseSchlafplaetze.ToString().Equals(txtAnzahlSchlafplaetzeErsteKlasse.Text) 
                            || txtAnzahlSchlafplaetzeErsteKlasse.Text.Equals(String.Empty))
                            && (x.AnzahlZweiteKlasseSchlafplaetze.ToString().Equals(txtAnzahlSchlafplaetzeZweiteKlasse.Text)
                            || txtAnzahlSchlafplaetzeZweiteKlasse.Text.Equals(String.Empty));
                        
                    }
                    );

                // As with routes, an unsuccessful search leaves cboZug without any items.
                cboZug.ItemsSource = null;
                if (liste != null && liste.Count > 0)
                {
                    cboZug.ItemsSource = liste;
                    gbSearchTrain.Visibility = System.Windows.Visibility.Collapsed;
                    groupBox1.Visibility = System.Windows.Visibility.Visible;
                    ClearTrainInputMask();
                }
                else
                {
                    MessageBox.Show("Es wurde kein Eintrag gefunden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }

            }
            else
            {
                MessageBox.Show("Die Zugnummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                // Only the number field can be flagged here, because the other train fields are
                // never validated.
                txtZugnummer.Background = System.Windows.Media.Brushes.Red;
            }
        }

        /// <summary>
        /// Checks the inputs in a fixed chain and stops at the first failure, showing a message
        /// and, for text fields, a red background. The chain is: route selected, train selected, at
        /// least one departure time, each non-empty time a valid time span, both platforms
        /// non-empty, and a valid price. AddTimeTable runs only when every check passes.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            if (cboStrecke.SelectedValue != null)
            {
                if (cboZug.SelectedValue != null)
                {
                    // For example, a weekday time of "08:15" with empty Saturday and Sunday fields
                    // passes, but three empty fields are rejected.
                    if (!txtAbfahrtWochentag.Text.Equals(String.Empty) || !txtAbfahrtSamstag.Text.Equals(String.Empty) || !txtAbfahrtSonnUndFeiertag.Text.Equals(String.Empty))
                    {
                        if (Utilities.IsTimeSpan(txtAbfahrtWochentag.Text) || txtAbfahrtWochentag.Text.Equals(String.Empty))
                        {
                            if (Utilities.IsTimeSpan(txtAbfahrtSamstag.Text) || txtAbfahrtSamstag.Text.Equals(String.Empty))
                            {
                            
                                if (Utilities.IsTimeSpan(txtAbfahrtSonnUndFeiertag.Text) || txtAbfahrtSonnUndFeiertag.Text.Equals(String.Empty))
                                {
                                    // Any non-empty text is accepted as a platform, including
                                    // spaces alone.
                                    if (txtGleisAbfahrt.Text.Length > 0)
                                    {
                                        if (txtGleisAnkunft.Text.Length > 0)
                                        {
                                            // The price is tested after dots become commas,
                                            // matching the conversion AddTimeTable performs later.
                                            if (Utilities.IsCurrency(txtPreis.Text.Replace(".", ",")))
                                            {
                                                AddTimeTable();
                                            }
                                            else
                                            {
                                                MessageBox.Show("Die Eingabe im Feld 'Preis' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                                                txtPreis.Background = System.Windows.Media.Brushes.Red;
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Die Eingabe im Feld 'Gleis Ankunft' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                                            txtGleisAnkunft.Background = System.Windows.Media.Brushes.Red;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Die Eingabe im Feld 'Gleis Abfahrt' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                                        txtGleisAbfahrt.Background = System.Windows.Media.Brushes.Red;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Die Eingabe im Feld 'Abfahrtszeit Sonn- und Feiertags' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                                    txtAbfahrtSonnUndFeiertag.Background = System.Windows.Media.Brushes.Red;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Die Eingabe im Feld 'Abfahrtszeit Samstag' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                                txtAbfahrtSamstag.Background = System.Windows.Media.Brushes.Red;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Die Eingabe im Feld 'Abfahrtszeit Wochentag' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                            txtAbfahrtWochentag.Background = System.Windows.Media.Brushes.Red;
                        }
                    }
                    else
                    {
                        // No field is highlighted here because the error concerns three fields
                        // together.
                        MessageBox.Show("Bitte geben Sie eine Abfahrtszeit ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
                else
                {
                    MessageBox.Show("Es wurde kein Zug ausgewählt!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                MessageBox.Show("Es wurde keine Strecke ausgewählt!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Turns the validated mask into a new timetable entry. Route and train are looked up again
        /// by number in the shared lists. The selected value of each combo box is converted with
        /// Convert.ToInt32 and compared with StreckenNr or ZugNr. The combo boxes must therefore
        /// yield a value convertible to that number.
        /// </summary>
        private void AddTimeTable()
        {
            StreckenModel sModel = StreckenModelView.StreckenList.FirstOrDefault(s => s.StreckenNr == Convert.ToInt32(cboStrecke.SelectedValue));
            ZugModel zModel = ZugModelView.ZugList.FirstOrDefault(z => z.ZugNr == Convert.ToInt32(cboZug.SelectedValue));
            // Times and platforms are stored as the raw text entered. Empty departure fields stay
            // empty strings.
            FahrplanModelView.FahrplanList.Add(new FahrplanModel(generateTimeTableNumber(), sModel, zModel,
                txtAbfahrtWochentag.Text,
                txtAbfahrtSamstag.Text, txtAbfahrtSonnUndFeiertag.Text,
                txtGleisAbfahrt.Text, txtGleisAnkunft.Text,
                String.Format("{0:C}",Convert.ToDouble(txtPreis.Text.Replace(".", ",").TrimEnd(' ', '€')))));

            // Refreshes the timetable grid so the new entry appears before the masks are reset.
            TimeTable_Table.UpdateDatagrid();
            // All three masks are cleared, but the combo box item lists remain for adding further
            // entries.
            ClearInputMask();
            ClearRouteInputMask();
            ClearTrainInputMask();
        }

        /// <summary>
        /// Wired to the Loaded event but does nothing.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Picks a random non-negative int below int.MaxValue from Random.Next(). If an existing
        /// entry already uses it as FahrtenNr, the method calls itself until it finds an unused
        /// value.
        /// </summary>
        private int generateTimeTableNumber()
        {
            int TtNr = 0;
            // A new Random instance is created on every call, including each recursive retry.
            Random random = new Random();
            TtNr = random.Next();
            // Scans the whole timetable list for a collision, so the cost grows with the number of
            // entries.
            if (FahrplanModelView.FahrplanList.FirstOrDefault(x => x.FahrtenNr == TtNr) != null)
            {
                TtNr = generateTimeTableNumber();
            }
            
            return TtNr;
        }

        /// <summary>
        /// Each TextChanged handler below removes the red error highlight of its own field as soon
        /// as its text changes. The handlers also fire when a clear method empties the text.
        /// </summary>
        private void txtGleisAnkunft_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtGleisAnkunft.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Resets the departure platform highlight set by btnAdd_Click when the field was empty.
        /// </summary>
        private void txtGleisAbfahrt_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtGleisAbfahrt.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtAbfahrtSonnUndFeiertag_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAbfahrtSonnUndFeiertag.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtAbfahrtSamstag_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAbfahrtSamstag.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtAbfahrtWochentag_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAbfahrtWochentag.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Resets the highlight set when the price failed the currency check.
        /// </summary>
        private void txtPreis_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtPreis.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// The four seat and sleeper handlers reset highlighting that only the clear methods set,
        /// because the train search never validates these fields.
        /// </summary>
        private void txtAnzahlSitzeErsteKlasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAnzahlSitzeErsteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtAnzahlSitzeZweiteKlasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAnzahlSitzeZweiteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtAnzahlSchlafplaetzeErsteKlasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAnzahlSchlafplaetzeErsteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtAnzahlSchlafplaetzeZweiteKlasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtAnzahlSchlafplaetzeZweiteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtZugbezeichnung_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtZugbezeichnung.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Resets the highlight set when the train number failed the positive-integer check in
        /// btnSearchTrainObj_Click.
        /// </summary>
        private void txtZugnummer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtZugnummer.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Start and destination are never flagged by the route search, so these handlers only undo
        /// the background set by the clear method.
        /// </summary>
        private void txtStart_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtStart.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtZiel_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtZiel.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Resets the highlight set when the duration failed the time span check.
        /// </summary>
        private void txtDauer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtDauer.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtEntfernung_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEntfernung.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Resets the highlight set when the route number failed the positive-integer check in
        /// btnSearchRouteObj_Click.
        /// </summary>
        private void txtStreckennummer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtStreckennummer.Background = System.Windows.Media.Brushes.AliceBlue;
        }
    }
}
