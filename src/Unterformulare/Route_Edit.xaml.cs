/*
 * Lets the user search the routes in StreckenModelView.StreckenList, pick one from the result list
 * and change its start, destination, duration and distance. A search fills comboBox1. Calling
 * EditRoute with an entry selected copies that route into the edit box and empties the list.
 * Saving validates the fields and builds a new StreckenModel with the same number. It swaps that
 * model into the route list and into each timetable entry and ticket whose route has that number,
 * then refreshes the timetable, ticket and route tables. Input errors paint a field red, and the
 * TextChanged handlers paint it AliceBlue again.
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
    /// Interaktionslogik für Route_Edit.xaml
    /// </summary>
    public partial class Route_Edit : UserControl
    {
        public Route_Edit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides the edit box without writing anything back; the entered text stays in the fields.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            editInputBox.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// A selection in comboBox1 is required; without one only a hint appears and the edit box
        /// keeps its current visibility.
        /// </summary>
        private void EditRoute(object sender, RoutedEventArgs e)
        {
            if (comboBox1.SelectedValue != null)
            {
                ShowEditRouteInputMask();
                editInputBox.Visibility = Visibility.Visible;
            }
            else
            {
                MessageBox.Show("Bitte suchen Sie nach einer Strecke\nund wählen Sie diese in der Liste aus!\nDann kann die Strecke gelöscht werden.", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void ShowEditRouteInputMask()
        {
            // The selected value is converted to int and matched against StreckenNr, and the first
            // route with that number fills the edit fields.
            StreckenModel streckenModel = StreckenModelView.StreckenList.FirstOrDefault(x => x.StreckenNr == Convert.ToInt32(comboBox1.SelectedValue));

            txtEditStreckennummer.Text = streckenModel.StreckenNr.ToString();
            txtEditStart.Text = streckenModel.Start;
            txtEditZiel.Text = streckenModel.Ziel;
            // Only Hours and Minutes are used, without zero padding, so 2 h 5 min is written as
            // "2:5".
            txtEditDauer.Text = streckenModel.Dauer.Hours.ToString() + ":" + streckenModel.Dauer.Minutes.ToString();
            txtEditEntfernung.Text = streckenModel.Entfernung.ToString();
            // Clearing the result list means a new search is needed before another route can be
            // chosen.
            comboBox1.ItemsSource = null;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in the order start, destination, duration, distance. Only the first
            // failing field is marked red and reported, and nothing is saved unless all four pass.
            bool pruefung = false;


            if (txtEditStart.Text.Length > 0)
            {
                if (txtEditZiel.Text.Length > 0)
                {
                    if ((txtEditDauer.Text.Length > 0) && Utilities.IsTimeSpan(txtEditDauer.Text))
                    {
                        if ((txtEditEntfernung.Text.Length > 0) && (Utilities.IsPositiveDouble(txtEditEntfernung.Text.Replace('.', ','))))
                        {
                            pruefung = true;
                        }
                        else
                        {
                            txtEditEntfernung.Background = Brushes.Red;
                            MessageBox.Show("Die Eingabe im Feld 'Entfernung' ist fehlerhaft!\nGeben Sie nur ganze Zahlen oder Kommazahlen ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                            pruefung = false;
                        }
                    }
                    else
                    {
                        txtEditDauer.Background = Brushes.Red;
                        MessageBox.Show("Die Eingabe im Feld 'Dauer' ist fehlerhaft!\nFormat: hh:mm", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        pruefung = false;
                    }
                }
                else
                {
                    txtEditZiel.Background = Brushes.Red;
                    MessageBox.Show("Bitte geben Sie im Feld 'Ziel' eine Bezeichnung ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                    pruefung = false;
                }
            }
            else
            {
                txtEditStart.Background = Brushes.Red;
                MessageBox.Show("Bitte geben Sie im Feld 'Start' eine Bezeichnung ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                pruefung = false;
            }


            if (pruefung)
            {
                double entf = 0.0;
                TimeSpan dauer = TimeSpan.Parse("00:00");

                entf = Convert.ToDouble(txtEditEntfernung.Text.Replace('.', ','));
                dauer = TimeSpan.Parse(txtEditDauer.Text);

                // The route number comes from the field that ShowEditRouteInputMask filled, so the
                // new object takes the place of the route with the same StreckenNr.
                StreckenModel strecke = new StreckenModel(Convert.ToInt32(txtEditStreckennummer.Text), txtEditStart.Text, txtEditZiel.Text, entf, dauer);

                // Every entry with a matching number is replaced, not only the first.
                for (int i = 0; i < StreckenModelView.StreckenList.Count; i++)
                {
                    if (StreckenModelView.StreckenList[i].StreckenNr == strecke.StreckenNr)
                    {
                        StreckenModelView.StreckenList[i] = strecke;
                    }
                }
                // Timetable entries and tickets each hold their own Strecke reference, so each one
                // with the matching number is pointed at the new object; tickets are reached
                // through their Fahrt.
                for (int i = 0; i < FahrplanModelView.FahrplanList.Count; i++)
                {
                    if (FahrplanModelView.FahrplanList[i].Strecke.StreckenNr == strecke.StreckenNr)
                    {
                        FahrplanModelView.FahrplanList[i].Strecke = strecke;
                    }
                }
                for (int i = 0; i < TicketModelView.TicketList.Count; i++)
                {
                    if (TicketModelView.TicketList[i].Fahrt.Strecke.StreckenNr == strecke.StreckenNr)
                    {
                        TicketModelView.TicketList[i].Fahrt.Strecke = strecke;
                    }
                }

                // After the edit box is cleared and hidden, the timetable, ticket and route tables
                // are refreshed through their UpdateDatagrid methods so they show the changed
                // route.
                ClearEditInputMask();
                editInputBox.Visibility = Visibility.Collapsed;
                TimeTable_Table.UpdateDatagrid();
                Ticket_Table.UpdateDatagrid();
                Route_Table.UpdateDatagrid();
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {

            // Empty fields act as wildcards. Number, duration and distance must pass their format
            // checks only when filled, and the first one that fails is reported and marked red.
            bool pruefung = true;
            List<StreckenModel> returnValue = new List<StreckenModel>();

            if (Utilities.IsPositiveInt(txtStreckennummer.Text.Replace('.', ',')) || txtStreckennummer.Text.Equals(string.Empty))
            {
                if (Utilities.IsTimeSpan(txtDauer.Text)|| txtDauer.Text.Equals(string.Empty))
                {
                    if (Utilities.IsPositiveDouble(txtEntfernung.Text.Replace('.', ',')) || txtEntfernung.Text.Equals(string.Empty))
                    {
                        pruefung = true;
                    }
                    else
                    {
                        MessageBox.Show("Die Entfernung hat nicht das korrekte Format!\nSie darf nur ganze Zahlen oder Kommazahlen enthalten.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        txtEntfernung.Background = Brushes.Red;
                        pruefung = false;
                    }
                }
                else
                {
                    MessageBox.Show("Die Dauer hat nicht das korrekte Format!\nFormat: hh:mm", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                    txtDauer.Background = Brushes.Red;
                    pruefung = false;
                }
            }
            else
            {
                MessageBox.Show("Die Streckennummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                txtStreckennummer.Background = Brushes.Red;
                pruefung = false;
            }


            if (pruefung)
            {
                // With a duration given, a route must match it exactly as a TimeSpan, while every
                // other criterion is matched by equality or skipped when its field is empty. The
                // lambda reads the text boxes again for each route.
                if (Utilities.IsTimeSpan(txtDauer.Text) && !(txtDauer.Text.Equals(string.Empty)))
                {
                    // Distance is compared as text: the route's Entfernung.ToString() must equal
                    // the input with dots turned into commas. For example, input "12.5" matches a
                    // stored distance whose string form is "12,5".
                    returnValue = StreckenModelView.StreckenList.FindAll(x => (x.StreckenNr == Utilities.TryToConvertToInt(txtStreckennummer.Text.Replace('.', ',')) || txtStreckennummer.Text.Equals(string.Empty))
                                                                                                 && (x.Start.Equals(txtStart.Text) || txtStart.Text.Equals(string.Empty))
                                                                                                 && (x.Ziel.Equals(txtZiel.Text) || txtZiel.Text.Equals(string.Empty))
                                                                                                 && (x.Entfernung.ToString().Equals(txtEntfernung.Text.Replace('.', ',')) || txtEntfernung.Text.Equals(string.Empty))
                                                                                                 && (x.Dauer.Equals(TimeSpan.Parse(txtDauer.Text.Replace('.', ',')))));
                }
                else
                {
                    // This branch is reached only with an empty duration field, because a filled
                    // duration that fails IsTimeSpan already stopped the search. The last
                    // condition is therefore true for each route.
                    returnValue = StreckenModelView.StreckenList.FindAll(x => (x.StreckenNr == Utilities.TryToConvertToInt(txtStreckennummer.Text.Replace('.', ',')) || txtStreckennummer.Text.Equals(string.Empty))
                                                                                                 && (x.Start.Equals(txtStart.Text) || txtStart.Text.Equals(string.Empty))
                                                                                                 && (x.Ziel.Equals(txtZiel.Text) || txtZiel.Text.Equals(string.Empty))
                                                                                                 && (x.Entfernung.ToString().Equals(txtEntfernung.Text.Replace('.', ',')) || txtEntfernung.Text.Equals(string.Empty))
                                                                                                 && txtDauer.Text.Equals(string.Empty));
                }

                // The list is emptied first, so an empty result leaves no earlier entries behind.
                comboBox1.ItemsSource = null;

                if (returnValue != null && returnValue.Count > 0)
                {
                    comboBox1.ItemsSource = returnValue;
                }
                else
                {
                    MessageBox.Show("Es wurde kein Eintrag gefunden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            ClearInputMask();
        }

        private void btnEditClear_Click(object sender, RoutedEventArgs e)
        {
            ClearEditInputMask();
        }

        /// <summary>
        /// The route number field is left as it is; only the four editable fields are cleared.
        /// </summary>
        private void ClearEditInputMask()
        {
            txtEditStart.Text = string.Empty;
            txtEditZiel.Text = string.Empty;
            txtEditDauer.Text = string.Empty;
            txtEditEntfernung.Text = string.Empty;
        }

        private void ClearInputMask()
        {
            txtStreckennummer.Text = string.Empty;
            txtStart.Text = string.Empty;
            txtZiel.Text = string.Empty;
            txtDauer.Text = string.Empty;
            txtEntfernung.Text = string.Empty;
        }

        /// <summary>
        /// Each TextChanged handler resets its own field to AliceBlue, which removes the red error
        /// mark as soon as the user types.
        /// </summary>
        private void txtEditStreckennummer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditStreckennummer.Background = Brushes.AliceBlue;
        }

        private void txtEditEntfernung_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditEntfernung.Background = Brushes.AliceBlue;
        }

        private void txtEditDauer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditDauer.Background = Brushes.AliceBlue;
        }

        private void txtEditZiel_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditZiel.Background = Brushes.AliceBlue;
        }

        private void txtEditStart_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditStart.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// The search fields reset their red error mark the same way as the edit fields.
        /// </summary>
        private void txtDauer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtDauer.Background = Brushes.AliceBlue;
        }

        private void txtEntfernung_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEntfernung.Background = Brushes.AliceBlue;
        }

        private void txtZiel_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtZiel.Background = Brushes.AliceBlue;
        }

        private void txtStart_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtStart.Background = Brushes.AliceBlue;
        }

        private void txtStreckennummer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtStreckennummer.Background = Brushes.AliceBlue;
        }
    }
}
