/*
 * Lets the user search the shared KundenModelView.KundenList by any mix of customer fields, pick a
 * match in cbxKunde and remove it. The search handler checks the customer number, filters the list
 * and fills the combo box. The delete handler acts only on a selection from that list, then
 * empties the combo box and the input fields. A field marked red after bad input turns AliceBlue
 * again when its text changes or when the mask is cleared.
 */
#region

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using TrainBill.ModelViews;

#endregion

namespace TrainBill.Unterformulare
{
    /// <summary>
    ///     Interaktionslogik für Customer_Delete.xaml
    /// </summary>
    public partial class Customer_Delete
    {
        public Customer_Delete()
        {
            InitializeComponent();
        }

        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            //prüfung ob es sich bei der KundenNr. um eine ganze Zahl handelt.
            if (Utilities.IsPositiveInt(txtKdNr.Text) || (txtKdNr.Text.Equals(string.Empty)))
            {
                // Each field matches when it equals the box text exactly or when the box is empty,
                // and all seven conditions must hold. Entering only Name "Meier" returns every
                // customer named exactly Meier, and leaving every box empty returns the whole
                // list. The non-short-circuit | and & evaluate every comparison for each customer.
                var searchResult = KundenModelView.KundenList.FindAll(
                    x => (x.KdNr == Utilities.TryToConvertToInt(txtKdNr.Text)|txtKdNr.Text.Equals(string.Empty)) &
                         (x.Name.Equals(txtName.Text)|txtName.Text.Equals(string.Empty)) &
                         (x.Vorname.Equals(txtVorname.Text)|txtVorname.Text.Equals(string.Empty)) &
                         (x.Strasse.Equals(txtStrasse.Text)|txtStrasse.Text.Equals(string.Empty)) &
                         (x.HausNr.Equals(txtHausNr.Text)|txtHausNr.Text.Equals(string.Empty)) &
                         (x.Plz.Equals(txtPLZ.Text)|txtPLZ.Text.Equals(string.Empty)) &
                         (x.Ort.Equals(txtOrt.Text)|txtOrt.Text.Equals(string.Empty)));
                // Clears any previous results first, so a search with no hits leaves the combo box
                // empty instead of showing old matches.
                cbxKunde.ItemsSource = null;
                if (searchResult != null && searchResult.Count > 0)
                {
                    cbxKunde.ItemsSource = searchResult;
                }
                else
                {
                    MessageBox.Show("Es wurde kein Eintrag gefunden!", "Hinweis", MessageBoxButton.OK,
                                    MessageBoxImage.Asterisk);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Die Kundennummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen.",
                                "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                // The red background stays until ClearInputMask runs, since no TextChanged handler
                // for txtKdNr appears here.
                txtKdNr.Background = Brushes.Red;
                return;
            }
        }

        private void btnDeleteCustomer_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is deleted unless a customer has been chosen from the search results.
            if (cbxKunde.SelectedValue != null)
            {
                for(int i = 0; i<KundenModelView.KundenList.Count;i++)
                {
                    // The selected value is converted to int and compared with each customer's
                    // KdNr. Every customer with that number is a candidate for removal.
                    if(KundenModelView.KundenList[i].KdNr == Convert.ToInt32(cbxKunde.SelectedValue))
                    {
                        KundenModelView.KundenList.RemoveAt(i);
                        MessageBox.Show("Der ausgewählte Kunde wurde erfolgreich gelöscht.", "Hinweis", MessageBoxButton.OK,
                                    MessageBoxImage.Asterisk);
                        // Refreshes the customer table after each removal so it shows the updated
                        // list.
                        Customer_Table.UpdateDatagrid();
                    }
                }
                // Clears the results after a deletion so the removed customer can't be selected
                // again.
                cbxKunde.ItemsSource = null;
                ClearInputMask();

            }
            else
            {
                MessageBox.Show("Bitte suchen Sie nach einem Kunden\nund wählen Sie Ihn in der Liste aus!\nDann kann dieser gelöscht werden.",
                                  "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        //button cleares the inputs
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            ClearInputMask();
        }

        /// <summary>
        /// Method clears the input controlls
        /// </summary>
        private void ClearInputMask()
        {
            txtName.Text = string.Empty;
            txtVorname.Text = string.Empty;
            txtStrasse.Text = string.Empty;
            txtHausNr.Text = string.Empty;
            txtKdNr.Text = string.Empty;
            txtPLZ.Text = string.Empty;
            txtOrt.Text = string.Empty;

            // Sets every field back to the normal AliceBlue color, which also removes the red
            // error mark from txtKdNr.
            txtName.Background = Brushes.AliceBlue;
            txtVorname.Background = Brushes.AliceBlue;
            txtStrasse.Background = Brushes.AliceBlue;
            txtHausNr.Background = Brushes.AliceBlue;
            txtKdNr.Background = Brushes.AliceBlue;
            txtPLZ.Background = Brushes.AliceBlue;
            txtOrt.Background = Brushes.AliceBlue;
        }

        #region Event Handler für die Input Controlls
        //Event handler for Name
        private void txtName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typing in a field removes its error color. This handler and the five below each do
            // this for their own field.
            txtName.Background = Brushes.AliceBlue;
        }

        //Event handler for Vorname
        private void txtVorname_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtVorname.Background = Brushes.AliceBlue;
        }

        //Event handler for Strasse
        private void txtStrasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtStrasse.Background = Brushes.AliceBlue;
        }

        //Event handler for HausNr
        private void txtHausNr_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtHausNr.Background = Brushes.AliceBlue;
        }

        //Event handler for PLZ
        private void txtPLZ_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtPLZ.Background = Brushes.AliceBlue;
        }

        //Event handler for Ort
        private void txtOrt_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtOrt.Background = Brushes.AliceBlue;
        }
        #endregion
    }
}
