using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Forms;

using TrainBill.ModelViews;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaktionslogik für TimeTable_Delete.xaml
    /// </summary>
    public partial class TimeTable_Delete : System.Windows.Controls.UserControl
    {
        public TimeTable_Delete()
        {
            // Builds the three overlapping group boxes from the XAML. Only the trip search is
            // visible at the start, and the two sub-searches are hidden until their "..." buttons
            // are pressed.
            InitializeComponent();
        }

        #region Methoden

        /// <summary>
        /// Löscht den Fahrplan.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteTimeTable_Click(object sender, RoutedEventArgs e)
        {
            // SelectedValue is null when nothing is chosen or after a new search has replaced
            // ItemsSource. In that case the user is only asked to search and pick.
            if (cboTimeTableDelete.SelectedValue != null)
            {
                // Matches by FahrtenNr, the SelectedValuePath of cboTimeTableDelete, and removes
                // from the shared FahrplanList that the other subforms also read.
                for (int i = 0; i < FahrplanModelView.FahrplanList.Count; i++)
                {
                    // Den Eintrag finden.
                    if (FahrplanModelView.FahrplanList[i].FahrtenNr == Convert.ToInt32(cboTimeTableDelete.SelectedValue))
                    {
                        // Den gefundenen Eintrag löschen.
                        FahrplanModelView.FahrplanList.RemoveAt(i);
                        // The confirmation is shown for each entry whose FahrtenNr matches the
                        // selection.
                        System.Windows.MessageBox.Show("Die ausgewählte Fahrt wurde erfolgreich gelöscht.", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Information);
                        // Neue Daten laden.
                        TimeTable_Table.UpdateDatagrid();
                    } // if (FahrplanModelView.FahrplanList[i].FahrtenNr == Convert.ToInt32(cboTimeTableDelete.SelectedValue))
                } // for (int i = 0; i < FahrplanModelView.FahrplanList.Count; i++)
            } // if (cboTimeTableDelete.SelectedValue != null)
            else
            {
                // Nothing is deleted on this path.
                System.Windows.MessageBox.Show("Bitte suchen Sie nach einer Fahrt\nund wählen Sie diese in der Liste aus!\nDann kann die Fahrt gelöscht werden.", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Information);
            } // else
        } // btnDeleteTimeTable_Click(object sender, RoutedEventArgs e)


        /// <summary>
        /// Sucht nach den Streckendaten.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchRoute_Click(object sender, RoutedEventArgs e)
        {
            // Die Streckensuchen anzeigen.
            gbRouteSearch.Visibility = Visibility.Visible;
            // Die Fahrplantable-Suche ausblenden.
            groupBox1.Visibility = Visibility.Hidden;

            // Den Combobox ausblenden.
            cboTimeTableDelete.Visibility = Visibility.Hidden;

            // Den Button bis zur Suchabbruch ausblenden.
            btnDeleteTimeTable.Visibility = Visibility.Hidden;

        } // btnSearchRoute_Click(object sender, RoutedEventArgs e)


        /// <summary>
        /// Sucht nach den Zugdaten.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchTrain_Click(object sender, RoutedEventArgs e)
        {
            // Die Zugsuche einblenden.
            gbSearchTrain.Visibility = Visibility.Visible; ;
            // Die Fahrplansuche ausblenden.
            groupBox1.Visibility = Visibility.Hidden;

            // Den Combobox ausblenden.
            cboTimeTableDelete.Visibility = Visibility.Hidden;

            // Den Button bis zur Suchabbruch ausblenden.
            btnDeleteTimeTable.Visibility = Visibility.Hidden;
        } // btnSearchTrain_Click(object sender, RoutedEventArgs e)


        /// <summary>
        /// Löscht die Felder in der Streckensuche.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearRoute_Click(object sender, RoutedEventArgs e)
        {
            // Resets the route sub-search fields without leaving the sub-search.
            ClearRouteInputMask();
        } // btnClearRoute_Click(object sender, RoutedEventArgs e)


        /// <summary>
        /// Löscht die Felder in der Streckensuche.
        /// </summary>
        private void ClearRouteInputMask()
        {
            // Löschen der Felder.
            txtStreckennummer.Text = string.Empty;
            // Emptying the fields also lets a following search treat them as wildcards.
            txtDauer.Text = string.Empty;
            txtEntfernung.Text = string.Empty;
            txtStart.Text = string.Empty;
            txtZiel.Text = string.Empty;

            // Hintergrundfarbe der Felder zurücksetzen.
            txtStreckennummer.Background = Brushes.AliceBlue;
            // AliceBlue is the normal background set in the XAML. Red marks an invalid input, so
            // restoring AliceBlue removes that mark.
            txtDauer.Background = Brushes.AliceBlue;
            txtEntfernung.Background = Brushes.AliceBlue;
            txtStart.Background = Brushes.AliceBlue;
            txtZiel.Background = Brushes.AliceBlue;
        } // private void ClearRouteInputMask()


        /// <summary>
        /// Sucht nach der Strecke
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchRouteObj_Click(object sender, RoutedEventArgs e)
        {
            #region Validierung

            // Dots are turned into commas so input like "3.5" is read as a decimal in a comma
            // culture. An empty field counts as valid because it means "do not filter". The checks
            // run in the order number, duration, distance, and only the first failing field is
            // reported and marked red.
            if (Utilities.IsPositiveInt(txtStreckennummer.Text.Replace('.', ',')) || txtStreckennummer.Text.Equals(string.Empty))
                if (Utilities.IsTimeSpan(txtDauer.Text) || txtDauer.Text.Equals(string.Empty))
                    if (Utilities.IsPositiveDouble(txtEntfernung.Text.Replace('.', ',')) || txtEntfernung.Text.Equals(string.Empty))
                    {

                        #endregion

                        // Ergebnis der Strecken zuweisen.
                        List<Models.StreckenModel> resultList;

                        // The duration gets its own branch because TimeSpan.Parse would throw on
                        // empty text. Here the text is known to parse. Both sides are compared in
                        // their ToString form, so "1:30" matches a stored 01:30:00.
                        if (Utilities.IsTimeSpan(txtDauer.Text) && !txtDauer.Text.Equals(string.Empty))
                        {
                            resultList = StreckenModelView.StreckenList.FindAll(x =>
                                (x.StreckenNr == Utilities.TryToConvertToInt(txtStreckennummer.Text.Replace('.', ',')) | txtStreckennummer.Text.Equals(string.Empty)) &
                                (x.Start.Equals(txtStart.Text) | txtStart.Text.Equals(string.Empty)) &
                                (x.Ziel.Equals(txtZiel.Text) | txtZiel.Text.Equals(string.Empty)) &
                                (x.Entfernung.ToString().Equals(txtEntfernung.Text.Replace('.', ',')) | txtEntfernung.Text.Equals(string.Empty)) &
                                (x.Dauer.ToString().Equals(TimeSpan.Parse(txtDauer.Text.Replace('.', ',')).ToString()))
                                    );
                        }
                        else
                        {
                            // Without a duration, the last condition is simply true and no
                            // duration filter applies. Entfernung is compared as text, so "12,0"
                            // does not match a stored 12.
                            resultList = StreckenModelView.StreckenList.FindAll(x =>
                                (x.StreckenNr == Utilities.TryToConvertToInt(txtStreckennummer.Text.Replace('.', ',')) | txtStreckennummer.Text.Equals(string.Empty)) &
                                (x.Start.Equals(txtStart.Text) | txtStart.Text.Equals(string.Empty)) &
                                (x.Ziel.Equals(txtZiel.Text) | txtZiel.Text.Equals(string.Empty)) &
                                (x.Entfernung.ToString().Equals(txtEntfernung.Text.Replace('.', ',')) | txtEntfernung.Text.Equals(string.Empty)) &
                                (txtDauer.Text.Equals(string.Empty))
                                    );
                        } // else

                        // Damit keine Exception bei der ComboBox/Zuweisung von null), wird der Liste ein leeres Objekt hinzugefügt.
                        resultList.Add(new Models.StreckenModel());

                        // Jedes neue Suchergebnis soll den alten Suchergebnis entziehen, d.h. NULL soll zugewiesen werden.
                        cboStrecke.ItemsSource = null;

                        // Liste mit den Strecken wird in der Combobox zugewiesen.
                        if (resultList.Count > 1)
                        {
                            // The list ends with an empty model, so the combobox always offers a
                            // blank entry next to the hits.
                            cboStrecke.ItemsSource = resultList;

                            #region Suchfelder

                            // Die Suchfelder der Strecke ausblenden.
                            gbRouteSearch.Visibility = Visibility.Hidden;

                            // FahrplanTable-Suche einblenden.
                            groupBox1.Visibility = Visibility.Visible;

                            // Den Auswahlfeld wieder anzeigen.
                            cboTimeTableDelete.Visibility = Visibility.Visible;

                            // Den Button bis zur Suchabbruch wieder anzeigen.
                            btnDeleteTimeTable.Visibility = Visibility.Visible;

                            // Die Suchfelder der Strecke zurücksetzen.
                            ClearRouteInputMask();

                            #endregion
                        } // if (resultList.Count > 1)
                        else
                        {
                            System.Windows.MessageBox.Show("Es wurde kein Eintrag gefunden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Information);
                        } // else
                    } // if (Utilities.IsPositiveDouble(txtEntfernung.Text.Replace('.', ',')) || txtEntfernung.Text.Equals(string.Empty))
                    else
                    {
                        // Haende ans Brett, denn bestätigst Du Deine Falscheingabe.
                        System.Windows.MessageBox.Show("Die Entfernung hat nicht das korrekte Format!\nSie darf nur ganze Zahlen oder Kommazahlen enthalten."
                            , "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);

                        // Fehlerhafte Eingabe farblich markieren.
                        txtEntfernung.Background = System.Windows.Media.Brushes.Red;
                    } // else
                else
                {
                    // Haende ans Brett, denn bestätigst Du Deine Falscheingabe.
                    System.Windows.MessageBox.Show("Die Dauer hat nicht das korrekte Format!\nFormat: hh:mm"
                        , "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);

                    // Fehlerhafte Eingabe farblich markieren.
                    txtDauer.Background = System.Windows.Media.Brushes.Red;
                } // else
            else
            {
                // Haende ans Brett, denn bestätigst Du Deine Falscheingabe.
                System.Windows.MessageBox.Show("Die Streckennummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen."
                    , "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);

                // Fehlerhafte Eingabe farblich markieren.
                txtStreckennummer.Background = System.Windows.Media.Brushes.Red;
            } // else
        } // btnSearchRouteObj_Click(object sender, RoutedEventArgs e)

        /// <summary>
        /// Bricht die Suchmaske ab.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelRoute_Click(object sender, RoutedEventArgs e)
        {
            // Die Suchfelder der Strecke ausblenden.
            gbRouteSearch.Visibility = Visibility.Hidden;

            // FahrplanTable-Suche einblenden.
            groupBox1.Visibility = Visibility.Visible;

            // Den Auswahlfeld wieder anzeigen.
            cboTimeTableDelete.Visibility = Visibility.Visible;

            // Den Button bis zur Suchabbruch wieder anzeigen.
            btnDeleteTimeTable.Visibility = Visibility.Visible;

            // Die Eingabefelder leeren.
            ClearRouteInputMask();
        }

        #endregion





        #region Train



        /// <summary>
        /// Sucht nach die Zugdaten.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchTrainObj_Click(object sender, RoutedEventArgs e)
        {
            // Die Zugnummer prüfen.
            if (Utilities.IsPositiveInt(txtZugnummer.Text) || txtZugnummer.Text.Equals(string.Empty))
            {
                // Ergebnis der Züge zuweisen.
                List<Models.ZugModel> resultList = ZugModelView.ZugList.FindAll(x =>
                    (x.ZugNr == Utilities.TryToConvertToInt(txtZugnummer.Text) | txtZugnummer.Text.Equals(string.Empty)) &
                    (x.Bezeichnung.Equals(txtZugbezeichnung.Text) | txtZugbezeichnung.Text.Equals(string.Empty)) &
                    (x.AnzahlErsteKlasseSitze.ToString().Equals(txtAnzahlSitzeErsteKlasse.Text) | txtAnzahlSitzeErsteKlasse.Text.Equals(string.Empty)) &
                    (x.AnzahlZweiteKlasseSitzplaetze.ToString().Equals(txtAnzahlSitzeZweiteKlasse.Text) | txtAnzahlSitzeZweiteKlasse.Text.Equals(string.Empty)) &
                    (x.AnzahlErsteKlasseSchlafplaetze.ToString().Equals(txtAnzahlSchlafplaetzeErsteKlasse.Text) | txtAnzahlSchlafplaetzeErsteKlasse.Text.Equals(string.Empty)) &
                    (x.AnzahlZweiteKlasseSchlafplaetze.ToString().Equals(txtAnzahlSchlafplaetzeZweiteKlasse.Text) | txtAnzahlSchlafplaetzeZweiteKlasse.Text.Equals(string.Empty))
                        );

                // Damit keine Exception bei der ComboBox/Zuweisung von null), wird der Liste ein leeres Objekt hinzugefügt.
                resultList.Add(new Models.ZugModel());

                // Jedes neue Suchergebnis soll den alten Suchergebnis entziehen, d.h. NULL soll zugewiesen werden.
                cboZug.ItemsSource = null;

                // Liste mit den Zügen wird in der Combobox zugewiesen.
                if (resultList.Count > 1)
                {
                    // As with routes, the trailing empty ZugModel gives the combobox a blank
                    // entry. The train search then closes and its fields are reset.
                    cboZug.ItemsSource = resultList;


                    #region Suchfelder

                    // Die Suchfelder des Zuges ausblenden.
                    gbSearchTrain.Visibility = Visibility.Hidden;

                    // FahrplanTable-Suche einblenden.
                    groupBox1.Visibility = Visibility.Visible;

                    // Den Combobox wieder anzeigen.
                    cboTimeTableDelete.Visibility = Visibility.Visible;

                    // Den Button bis zur Suchabbruch wieder anzeigen.
                    btnDeleteTimeTable.Visibility = Visibility.Visible;

                    // Die Suchfelder des Zuges zurücksetzen.
                    ClearTrainInputMask();

                    #endregion
                } // if (resultList.Count > 1)
                else
                {
                    System.Windows.MessageBox.Show("Es wurde kein Eintrag gefunden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Information);
                } // else
            } // (Utilities.IsPositiveInt(txtZugnummer.Text) || txtZugnummer.Text.Equals(string.Empty))
            else
            {
                // Haende ans Brett, denn bestätigst Du Deine Falscheingabe.
                System.Windows.MessageBox.Show("Die Zugnummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen."
                    , "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);

                // Fehlerhafte Eingabe farblich markieren.
                txtZugnummer.Background = System.Windows.Media.Brushes.Red;
            } // else
        } // btnSearchTrainObj_Click(object sender, RoutedEventArgs e)


        /// <summary>
        /// Löscht die Felder in der Zugsuche.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearTrain_Click(object sender, RoutedEventArgs e)
        {
            // Resets the train sub-search fields without leaving the sub-search.
            ClearTrainInputMask();
        } // btnClearTrain_Click(object sender, RoutedEventArgs e)


        /// <summary>
        /// Löscht die Felder in der Zugsuche.
        /// </summary>
        private void ClearTrainInputMask()
        {
            // Löschen der Felder.
            txtZugnummer.Text = string.Empty; ;
            // Clears all train criteria so the next opening of the sub-search starts without
            // filters.
            txtZugbezeichnung.Text = string.Empty;
            txtAnzahlSchlafplaetzeErsteKlasse.Text = string.Empty;
            txtAnzahlSchlafplaetzeZweiteKlasse.Text = string.Empty;
            txtAnzahlSitzeErsteKlasse.Text = string.Empty;
            txtAnzahlSitzeZweiteKlasse.Text = string.Empty;

            // Hintergrundfarbe der Felder zurücksetzen.
            txtZugnummer.Background = Brushes.AliceBlue;
            // Returns every train field to the normal background, including any field that was
            // marked red after a failed validation.
            txtZugbezeichnung.Background = Brushes.AliceBlue;
            txtAnzahlSchlafplaetzeErsteKlasse.Background = Brushes.AliceBlue;
            txtAnzahlSchlafplaetzeZweiteKlasse.Background = Brushes.AliceBlue;
            txtAnzahlSitzeErsteKlasse.Background = Brushes.AliceBlue;
            txtAnzahlSitzeZweiteKlasse.Background = Brushes.AliceBlue;
        } // private void ClearTrainInputMask()


        /// <summary>
        /// Bricht die Suchmaske ab.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelTrain_Click(object sender, RoutedEventArgs e)
        {
            // Die Suchfelder des Zuges ausblenden.
            gbSearchTrain.Visibility = Visibility.Hidden;

            // FahrplanTable-Suche einblenden.
            groupBox1.Visibility = Visibility.Visible;

            // Den Combobox wieder anzeigen.
            cboTimeTableDelete.Visibility = Visibility.Visible;

            // Den Button bis zur Suchabbruch wieder anzeigen.
            btnDeleteTimeTable.Visibility = Visibility.Visible;

            // Die Eingabefelder leeren.
            ClearTrainInputMask();
        }
        #endregion


        /// <summary>
        /// Sucht nach dem passenden Fahrplan.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchTimeTable(object sender, RoutedEventArgs e)
        {
            #region Validierung1
            
            // Nested checks so that only the first invalid field gets a message and a red
            // background. Empty fields pass because they mean "no filter".
            if (Utilities.IsTimeSpan(txtAbfahrtWochentag.Text) || txtAbfahrtWochentag.Text.Equals(string.Empty))
                if (Utilities.IsTimeSpan(txtAbfahrtSamstag.Text) || txtAbfahrtSamstag.Text.Equals(string.Empty))
                    if (Utilities.IsTimeSpan(txtAbfahrtSonnUndFeiertag.Text) || txtAbfahrtSonnUndFeiertag.Text.Equals(string.Empty))
                        if (txtGleisAbfahrt.Text.Length > 0 || txtGleisAbfahrt.Text.Equals(string.Empty))
                            if (txtGleisAbfahrt.Text.Length > 0 || txtGleisAbfahrt.Text.Equals(string.Empty))
                            {

                                #endregion

                                // Ergebnis der Fahrpläne zuweisen.
                                List<Models.FahrplanModel> resultList;

                                // Auf gültigen Preis prüfen, sofern ein Eintrag vorhanden ist.
                                if (Utilities.IsCurrency(txtPreis.Text.Replace(".", ",")) || txtPreis.Text.Equals(string.Empty))
                                {

                                    // Stays empty when no number could be read. It is only
                                    // compared against Preis when txtPreis has text, so an empty
                                    // field never filters by price.
                                    string preis = string.Empty;
                                    // Datenbankformat hat das "€" ans Ende gestellt
                                    if (Utilities.IsPositiveDouble(txtPreis.Text.Replace(".", ",").TrimEnd(new char[] { ' ', '€' })))
                                    {
                                        // Formats the number with the current culture's currency
                                        // pattern so it matches the text form in which Preis is
                                        // stored. Under a German culture "12.5" becomes 12,5 and
                                        // then "12,50 €". This only works while the stored strings
                                        // use the same culture and pattern.
                                        preis = string.Format("{0:C}", Convert.ToDouble(txtPreis.Text.Replace(".", ",").TrimEnd(new char[] { ' ', '€' })));
                                    }

                                    // Wurde kein Wert ausgewählt, muss der Wert 0 an das
                                    // .FindAll() übergeben werden.
                                    int selItemStrecke = 0;
                                    // A value of 0 means "no restriction" in the FindAll below. A
                                    // real train or route numbered 0 could therefore never be
                                    // filtered for on its own.
                                    int selItemZug = 0;

                                    // SelectedValue comes from SelectedValuePath "StreckenNr". The
                                    // cast requires it to be a boxed int, otherwise an
                                    // InvalidCastException is thrown.
                                    if (cboStrecke.SelectedItem != null)
                                        selItemStrecke = ((int)cboStrecke.SelectedValue);

                                    // Same rule as for the route: ZugNr must be a boxed int when
                                    // an item is selected.
                                    if (cboZug.SelectedItem != null)
                                        selItemZug = ((int)cboZug.SelectedValue);


                                    // Ergebnis der Fahrpläne zuweisen.
                                    resultList = FahrplanModelView.FahrplanList.FindAll(x =>
                                            (x.FahrtenNr == Utilities.TryToConvertToInt(txtFahrplanNr.Text.Replace('.', ',')) | txtFahrplanNr.Text.Equals(string.Empty)) &
                                            (x.Zug.ZugNr == selItemZug | selItemZug == 0) &
                                            (x.Strecke.StreckenNr == selItemStrecke | selItemStrecke == 0) &
                                            (x.AbfahrtZeitWochentag.Equals(txtAbfahrtWochentag.Text) | txtAbfahrtWochentag.Text.Equals(string.Empty)) &
                                            (x.AbfahrtZeitSamstag.Equals(txtAbfahrtSamstag.Text) | txtAbfahrtSamstag.Text.Equals(string.Empty)) &
                                            (x.AbfahrtZeitSonnUndFeiertag.Equals(txtAbfahrtSonnUndFeiertag.Text) | txtAbfahrtSonnUndFeiertag.Text.Equals(string.Empty)) &
                                            (x.GleisAbfahrt.Equals(txtGleisAbfahrt.Text) | txtGleisAbfahrt.Text.Equals(string.Empty)) &
                                            (x.Preis.Equals(preis) | txtPreis.Text.Equals(string.Empty)) &
                                            (x.GleisAnkunft.Equals(txtGleisAnkunft.Text) | txtGleisAnkunft.Text.Equals(string.Empty))
                                        );
                


                                    // Jedes neue Suchergebnis soll den alten Suchergebnis entziehen, d.h. NULL soll zugewiesen werden.
                                    cboTimeTableDelete.ItemsSource = null;

                                    // Liste mit den Fahrten wird in der Combobox zugewiesen.
                                    cboTimeTableDelete.ItemsSource = resultList;

                                    // The combobox has already been emptied and reassigned at this
                                    // point, so an empty result also clears any earlier selection.
                                    if (resultList.Count == 0)
                                    {
                                        System.Windows.MessageBox.Show("Es konnte keine Fahrt gefundnen werden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Information);
                                    }

                                } // if (Utilities.IsCurrency(txtPreis.Text.Replace(".", ",")) || txtPreis.Text.Equals(string.Empty))
                                else
                                {
                                    // Haende ans Brett, denn bestätigst Du Deine Falscheingabe.
                                    System.Windows.MessageBox.Show("Die Eingabe im Feld 'Preis' ist fehlerhaft!"
                                        , "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);

                                    // Fehlerhafte Eingabe farblich markieren.
                                    txtPreis.Background = System.Windows.Media.Brushes.Red;
                                } // else

                            } // if (txtGleisAbfahrt.Text.Length > 0 || txtGleisAbfahrt.Text.Equals(string.Empty))
                            else
                            {
                                // Haende ans Brett, denn bestätigst Du Deine Falscheingabe.
                                System.Windows.MessageBox.Show("Die Eingabe im Feld 'Gleis Ankunft' ist fehlerhaft!"
                                    , "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);

                                // Fehlerhafte Eingabe farblich markieren.
                                txtGleisAnkunft.Background = System.Windows.Media.Brushes.Red;
                            } // else
                        else
                        {
                            // Haende ans Brett, denn bestätigst Du Deine Falscheingabe.
                            System.Windows.MessageBox.Show("Die Eingabe im Feld 'Gleis Abfahrt' ist fehlerhaft!"
                                , "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);

                            // Fehlerhafte Eingabe farblich markieren.
                            txtGleisAbfahrt.Background = System.Windows.Media.Brushes.Red;
                        } // else
                    else
                    {
                        // Haende ans Brett, denn bestätigst Du Deine Falscheingabe.
                        System.Windows.MessageBox.Show("Die Eingabe im Feld 'Abfahrtszeit Sonn- und Feiertags' ist fehlerhaft!"
                            , "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);

                        // Fehlerhafte Eingabe farblich markieren.
                        txtAbfahrtSonnUndFeiertag.Background = System.Windows.Media.Brushes.Red;
                    } // else
                else
                {
                    // Haende ans Brett, denn bestätigst Du Deine Falscheingabe.
                    System.Windows.MessageBox.Show("Die Eingabe im Feld 'Abfahrtszeit Samstag' ist fehlerhaft!"
                        , "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);

                    // Fehlerhafte Eingabe farblich markieren.
                    txtAbfahrtSamstag.Background = System.Windows.Media.Brushes.Red;
                } // else
            else
            {
                // Haende ans Brett, denn bestätigst Du Deine Falscheingabe.
                System.Windows.MessageBox.Show("Die Eingabe im Feld 'Abfahrtszeit Wochentag' ist fehlerhaft!"
                    , "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);

                // Fehlerhafte Eingabe farblich markieren.
                txtAbfahrtWochentag.Background = System.Windows.Media.Brushes.Red;
            } // else
        } // btnSearchTimeTable(object sender, RoutedEventArgs e)


        /// <summary>
        /// OnClick-Event für Löschen-Button im ersten GroupBox (Suchmaske).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // Resets only the trip search mask. The train and route sub-searches have their own
            // clear methods.
            ClearInputMask();
        }

        /// <summary>
        /// Löscht die Felder des ersten Groupbox.
        /// </summary>
        private void ClearInputMask()
        {
            // Löschen aller Felder.
            cboZug.SelectedItem = null;
            // Clearing the selection makes the next search fall back to 0, which means "any train"
            // and "any route".
            cboStrecke.SelectedItem = null;


            // Setting Text raises the matching TextChanged handler, which also resets the
            // background. The explicit reset below repeats this on purpose.
            txtFahrplanNr.Text = string.Empty;
            txtAbfahrtSamstag.Text = string.Empty;
            txtAbfahrtSonnUndFeiertag.Text = string.Empty;
            txtAbfahrtWochentag.Text = string.Empty;
            txtGleisAbfahrt.Text = string.Empty;
            txtGleisAnkunft.Text = string.Empty;
            txtPreis.Text = string.Empty;

            // Hintergrundfarbe der Felder zurücksetzen.
            txtAbfahrtSamstag.Background = Brushes.AliceBlue;
            txtAbfahrtSonnUndFeiertag.Background = Brushes.AliceBlue;
            txtAbfahrtWochentag.Background = Brushes.AliceBlue;
            txtGleisAbfahrt.Background = Brushes.AliceBlue;
            txtGleisAnkunft.Background = Brushes.AliceBlue;
            txtPreis.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Gleis Ankunft-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtGleisAnkunft_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Any edit removes the red error mark, so the user sees the field as unchecked again
            // until the next search.
            txtGleisAnkunft.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Gleis Abfahrt-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtGleisAbfahrt_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // The red mark from the departure platform check disappears on the first edit.
            txtGleisAbfahrt.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Abfahrt Sonn- und Feiertag-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAbfahrtSonnUndFeiertag_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Resets the error colour as soon as the Sunday and holiday time is edited.
            txtAbfahrtSonnUndFeiertag.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Abfahrt Samstag-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAbfahrtSamstag_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Resets the error colour as soon as the Saturday time is edited.
            txtAbfahrtSamstag.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Abfahrt Wochentag-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAbfahrtWochentag_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Resets the error colour as soon as the weekday time is edited.
            txtAbfahrtWochentag.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der FahrplanNr-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFahrplanNr_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Resets the background as soon as the trip number is edited.
            txtFahrplanNr.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Preis-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPreis_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Removes the red mark from the price check once the price is edited.
            txtPreis.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Anzahl Sitze Erste Klasse-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAnzahlSitzeErsteKlasse_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Resets the background of the first-class seat field on every edit.
            txtAnzahlSitzeErsteKlasse.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Anzahl Sitze Zweite Klasse-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAnzahlSitzeZweiteKlasse_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Resets the background of the second-class seat field on every edit.
            txtAnzahlSitzeZweiteKlasse.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Anzahl Schlafplätze Erste Klasse-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAnzahlSchlafplaetzeErsteKlasse_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Resets the background of the first-class sleeper field on every edit.
            txtAnzahlSchlafplaetzeErsteKlasse.Background = Brushes.AliceBlue;
        }


        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Anzahl Schlafplätze Zweite Klasse-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAnzahlSchlafplaetzeZweiteKlasse_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Resets the background of the second-class sleeper field on every edit.
            txtAnzahlSchlafplaetzeZweiteKlasse.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Bezeichnung-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtZugbezeichnung_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Resets the background of the train name field on every edit.
            txtZugbezeichnung.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Zugnummer-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtZugnummer_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Removes the red mark from the train number check once the number is edited.
            txtZugnummer.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Start-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtStart_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Resets the background of the start field on every edit.
            txtStart.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Ziel-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtZiel_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Resets the background of the destination field on every edit.
            txtZiel.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Dauer-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDauer_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Removes the red mark from the duration check once the duration is edited.
            txtDauer.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Entfernung-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEntfernung_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Removes the red mark from the distance check once the distance is edited.
            txtEntfernung.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Hintergrundfarbe zurücksetzen der Streckennummer-Eingabemaske.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtStreckennummer_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Removes the red mark from the route number check once the number is edited.
            txtStreckennummer.Background = Brushes.AliceBlue;
        }
    } // class TimeTable_Delete : System.Windows.Controls.UserControl
} // namespace TrainBill.Unterformulare
