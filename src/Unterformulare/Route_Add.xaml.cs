/*
 * A WPF user control that takes start, destination, duration and distance from four text boxes and
 * appends a new route to the shared static StreckenModelView.StreckenList. The add button first
 * looks for a route with the same start and destination and asks for confirmation if one exists.
 * AddRoute then validates the fields, refreshes Route_Table, sets GUIFlags.DataChanged and clears
 * the form. Invalid fields are painted red, and each field's TextChanged handler paints it back to
 * AliceBlue once the user edits it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using TrainBill;
using TrainBill.Models;
using TrainBill.ModelViews;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaktionslogik für Route_Add.xaml
    /// </summary>
    public partial class Route_Add : UserControl
    {
        public Route_Add()
        {
            InitializeComponent();

        }


        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // The match is an exact, case-sensitive string comparison on both Start and Ziel, and
            // only the first matching route is shown in the dialog.
            StreckenModel existingRoute = StreckenModelView.StreckenList.FirstOrDefault(x => (x.Start.Equals(txtStart.Text)) && (x.Ziel.Equals(txtZiel.Text)));
            if (existingRoute != null)
            {
                // Duration is built from Hours and Minutes without padding, so a route of 2 hours
                // 5 minutes is shown as "2:5 h".
                if (MessageBoxResult.Yes == MessageBox.Show("Es wurde eine Strecke mit identischem Start und Ziel in der Datenbank gefunden:\nStrecken-Nr.:" +
                existingRoute.StreckenNr + "\nStart: " + existingRoute.Start + "\nZiel: " + existingRoute.Ziel + "\nDauer: "
                + existingRoute.Dauer.Hours + ":" + existingRoute.Dauer.Minutes + " h\n"
                + existingRoute.Entfernung + " km\nSoll die Strecke trotzdem hinzugefügt werden?"
                , "Hinweis...", MessageBoxButton.YesNo, MessageBoxImage.Asterisk))
                {
                    AddRoute();
                }
            }
            else
            {
                AddRoute();
            }
        }
        private void AddRoute()
        {
            // Fields are checked in the order start, destination, duration, distance. Only the
            // first failing field is marked red and reported, so each click gives at most one
            // error message.
            if (txtStart.Text.Length > 0)
            {
                if (txtZiel.Text.Length > 0)
                {
                    // Dots are replaced by commas before validating, so "1.5" is treated as "1,5".
                    // The same replacement is repeated at the conversion below, so what was
                    // validated is what gets parsed.
                    if (txtDauer.Text.Length > 0 && Utilities.IsTimeSpan(txtDauer.Text.Replace('.', ',')))
                    {
                        if (txtEntfernung.Text.Length > 0 && Utilities.IsPositiveDouble(txtEntfernung.Text.Replace('.', ',')))
                        {

                            StreckenModelView.StreckenList.Add(new StreckenModel(generateRouteNumber(), txtStart.Text, txtZiel.Text
                                , Convert.ToDouble(txtEntfernung.Text.Replace('.', ',')), TimeSpan.Parse(txtDauer.Text.Replace('.', ','))));
                            // The table is refreshed only after the new route is in the shared
                            // list, so the grid shows it.
                            Route_Table.UpdateDatagrid();
                            MessageBox.Show("Der Zug wurde erfolgreich hinzugefügt!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            GUIFlags.DataChanged = true;
                            ClearInputMask();
                        }
                        else
                        {
                            txtEntfernung.Background = Brushes.Red;
                            MessageBox.Show("Die Eingabe im Feld 'Entfernung' ist fehlerhaft!\nGeben Sie nur ganze Zahlen oder Kommazahlen ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                    }
                    else
                    {
                        txtDauer.Background = Brushes.Red;
                        MessageBox.Show("Die Eingabe im Feld 'Dauer' ist fehlerhaft!\nFormat: hh:mm", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
                else
                {
                    txtZiel.Background = Brushes.Red;
                    MessageBox.Show("Bitte geben Sie im Feld 'Ziel' eine Bezeichnung ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                txtStart.Background = Brushes.Red;
                MessageBox.Show("Bitte geben Sie im Feld 'Start' eine Bezeichnung ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            ClearInputMask();
        }
        private void ClearInputMask()
        {
            // Setting a non-empty Text to empty raises the TextChanged handlers below, which reset
            // any red background on that field.
            txtDauer.Text = string.Empty;
            txtEntfernung.Text = string.Empty;
            txtStart.Text = string.Empty;
            txtZiel.Text = string.Empty;
        }

        /// <summary>
        /// Random.Next returns a non-negative int below int.MaxValue. If that number is already
        /// used as a StreckenNr, the method calls itself until it draws an unused one. A new Random
        /// is created on each call.
        /// </summary>
        private int generateRouteNumber()
        {
            int StreckenNr = 0;
            Random rand = new Random();
            StreckenNr = rand.Next();
            if (StreckenModelView.StreckenList.FirstOrDefault(x => x.StreckenNr == StreckenNr) != null)
            {
                StreckenNr = generateRouteNumber();
            }
            return StreckenNr;
        }

        /// <summary>
        /// Editing a field clears the red error marking set by AddRoute.
        /// </summary>
        private void txtEntfernung_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEntfernung.Background = Brushes.AliceBlue;
        }

        private void txtDauer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtDauer.Background = Brushes.AliceBlue;
        }

        private void txtZiel_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtZiel.Background = Brushes.AliceBlue;
        }

        private void txtStart_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtStart.Background = Brushes.AliceBlue;
        }
    }
}
