/*
 * Provides a WPF control for finding routes in the static StreckenModelView.StreckenList by
 * number, start, destination, distance and duration, and for removing the one chosen in comboBox1.
 * A search first validates the three typed fields in a fixed order: number, then duration, then
 * distance. It reports and marks red only the first field that fails. A valid search fills
 * comboBox1 with the matches, and the delete button relies on that selection. After a removal it
 * calls Route_Table.UpdateDatagrid. The TextChanged handlers and the clear button reset the red
 * marks to AliceBlue.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using TrainBill.Models;
using TrainBill.ModelViews;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaktionslogik für Route_Delete.xaml
    /// </summary>
    public partial class Route_Delete : UserControl
    {
        #region Konstruktor

        /// <summary>
        /// Standardkonstruktor für die XAML-Datei
        /// </summary>
        public Route_Delete()
        {
            // Loads the XAML, which creates the text boxes and comboBox1 that every handler below
            // reads or writes.
            InitializeComponent();
        }

        #endregion

        #region eigene Methoden

        /// <summary>
        /// Button, mit dem die Maske zurückgeleert wird
        /// </summary>
        /// <param name="sender">Referenz auf Aufrufenden</param>
        /// <param name="e">Event Argumente</param>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            ClearInputMask();
        }

        /// <summary>
        /// Sucht nach Strecken, die die Suchkriterien erfüllen. 
        /// Somit können die Strecken gelöscht werden
        /// </summary>
        /// <param name="sender">Referenz auf Aufrufenden</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            List<StreckenModel> resultList = new List<StreckenModel>();
            
            #region doppelte Verschachtelung von if-Abfragen...

            // An empty field counts as valid and means that criterion is ignored. Dots are turned
            // into commas before the number checks, so "12.5" is tested as "12,5".
            if ((Utilities.IsPositiveInt(txtStreckennummer.Text.Replace('.', ',')) || txtStreckennummer.Text.Equals(string.Empty)))
            {
                // The checks are nested, so a bad duration is only reported once the number has
                // passed, and the distance only after both.
                if (Utilities.IsTimeSpan(txtDauer.Text) || txtDauer.Text.Equals(string.Empty))
                {
                    if (Utilities.IsPositiveDouble(txtEntfernung.Text.Replace('.', ',')) || txtEntfernung.Text.Equals(string.Empty))
                    {
                        //Suche schließt Dauer mit ein.
                        if (Utilities.IsTimeSpan(txtDauer.Text) && !txtDauer.Text.Equals(string.Empty))
                        {
                            // Each term is "field matches or field is empty", joined with
                            // non-short-circuit &. Start and destination must match exactly.
                            // Distance is compared as text, so "12.5" becomes "12,5" and matches a
                            // route whose Entfernung.ToString() gives "12,5". Duration is compared
                            // via TimeSpan string forms: "1:30" parses to 01:30:00 and matches a
                            // Dauer that prints as 01:30:00.
                            resultList = StreckenModelView.StreckenList.FindAll(x => 
                            	(x.StreckenNr == Utilities.TryToConvertToInt(txtStreckennummer.Text.Replace('.', ','))|| txtStreckennummer.Text.Equals(string.Empty)) &
                                (x.Start.Equals(txtStart.Text) | txtStart.Text.Equals(string.Empty)) &
                                (x.Ziel.Equals(txtZiel.Text) | txtZiel.Text.Equals(string.Empty)) &
                                (x.Entfernung.ToString().Equals(txtEntfernung.Text.Replace('.', ',')) | txtEntfernung.Text.Equals(string.Empty)) &
                                x.Dauer.ToString().Equals(TimeSpan.Parse(txtDauer.Text.Replace('.', ',')).ToString()));
                        }
                        //Suche ohne Berücksichtigung der Dauer
                        else
                        {
                            // This branch runs only when the duration box is empty, because the
                            // outer check already accepted it as valid or empty. The final term is
                            // therefore true, and only the other four criteria filter.
                            resultList = StreckenModelView.StreckenList.FindAll(x =>
                                (x.StreckenNr == Utilities.TryToConvertToInt(txtStreckennummer.Text.Replace('.', ',')) || txtStreckennummer.Text.Equals(string.Empty)) &
                                (x.Start.Equals(txtStart.Text) | txtStart.Text.Equals(string.Empty)) &
                                (x.Ziel.Equals(txtZiel.Text) | txtZiel.Text.Equals(string.Empty)) &
                                (x.Entfernung.ToString().Equals(txtEntfernung.Text.Replace('.', ',')) | txtEntfernung.Text.Equals(string.Empty)) &
                                txtDauer.Text.Equals(string.Empty));
                        }

                        // Resetting the source first means a search without hits leaves the list
                        // empty instead of showing the previous results.
                        comboBox1.ItemsSource = null;
                        //prüfe, ob Suchkriterien auf mindestens einen Eintrag zutreffen, wenn ja, Ergebnis anzeigen
                        if (resultList != null && resultList.Count > 0)
                            comboBox1.ItemsSource = resultList;
                        //wenn nein, Benutzer informieren
                        else
                            MessageBox.Show("Es wurde kein Eintrag gefunden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Die Entfernung hat nicht das korrekte Format!\nSie darf nur ganze Zahlen oder Kommazahlen enthalten.",
                            "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                        // The red mark stays until the text changes or the mask is cleared.
                        txtEntfernung.Background = Brushes.Red;
                    }
                }
                else
                {
                    MessageBox.Show("Die Dauer hat nicht das korrekte Format!\nFormat: hh:mm", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                    txtDauer.Background = Brushes.Red;
                }
            }
            else
            {
                MessageBox.Show("Die Streckennummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen.",
                    "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                txtStreckennummer.Background = Brushes.Red;
            }  

            #endregion
        }

        /// <summary>
        /// Löscht die ausgewählte Strecke
        /// </summary>
        /// <param name="sender">Referenz auf Aufrufenden</param>
        /// <param name="e">Event Argumente</param>
        private void btnDeleteRoute_Click(object sender, RoutedEventArgs e)
        {
            // The selected value goes through Convert.ToInt32 and is compared with StreckenNr, so
            // it must carry the route number.
            if (comboBox1.SelectedValue != null)
            {
                for (int i = 0; i < StreckenModelView.StreckenList.Count; i++)
                {
                    // Matching is by route number alone; the search fields play no further part
                    // here.
                    if (StreckenModelView.StreckenList[i].StreckenNr == Convert.ToInt32(comboBox1.SelectedValue))
                    {
                        // Removing from the static list changes the data that the refreshed grid
                        // is then updated from.
                        StreckenModelView.StreckenList.RemoveAt(i);
                        MessageBox.Show("Die ausgewählte Strecke wurde erfolgreich gelöscht.", "Hinweis", MessageBoxButton.OK,
                            MessageBoxImage.Asterisk);
                        Route_Table.UpdateDatagrid();
                    }
                }
            }
            else MessageBox.Show("Bitte suchen Sie nach einer Strecke\nund wählen Sie diese in der Liste aus!\nDann kann die Strecke gelöscht werden.",
                    "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Löscht die Eingabefelder
        /// </summary>
        private void ClearInputMask()
        {
            // Start and destination are only cleared, because the search never colors them red.
            txtStreckennummer.Text = string.Empty;
            txtStart.Text = string.Empty;
            txtZiel.Text = string.Empty;
            txtDauer.Text = string.Empty;
            txtEntfernung.Text = string.Empty;
            // AliceBlue is the same normal color the TextChanged handlers restore, so this removes
            // every error mark.
            txtDauer.Background = Brushes.AliceBlue;
            txtStreckennummer.Background = Brushes.AliceBlue;
            txtEntfernung.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt das Eingabefeld für die Dauer weiß bei Eingabe
        /// </summary>
        /// <param name="sender">Referenz auf Aufrufenden</param>
        /// <param name="e">Event Argumente</param>
        private void txtDauer_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typing in the duration box removes the red error mark left by a failed search.
            txtDauer.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt das Eingabefeld für die Streckennummer weiß bei Eingabe
        /// </summary>
        /// <param name="sender">Referenz auf Aufrufenden</param>
        /// <param name="e">Event Argumente</param>
        private void txtStreckennummer_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typing in the route number box removes its red error mark.
            txtStreckennummer.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt das Eingabefeld für die Entfernung weiß bei Eingabe
        /// </summary>
        /// <param name="sender">Referenz auf Aufrufenden</param>
        /// <param name="e">Event Argumente</param>
        private void txtEntfernung_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typing in the distance box removes its red error mark.
            txtEntfernung.Background = Brushes.AliceBlue;
        } 

        #endregion
    }
}
