/*
 * Lets the user search the shared customer list, pick a match, edit it in a separate input box and
 * save it back. A search keeps every customer whose fields equal all non-empty search boxes
 * exactly. The chosen customer is copied into the edit fields. Saving validates those fields in a
 * fixed order, marks the first failing one red, or else builds a new KundeModel. That object
 * replaces same-numbered entries in KundenList and in every ticket's Kunde, and both tables are
 * refreshed through their static delegates. The TextChanged handlers turn a red box back to
 * AliceBlue as soon as its text changes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using TrainBill.ModelViews;
using TrainBill.Models;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaction logic for Customer_Edit.xaml
    /// </summary>
    public partial class Customer_Edit : UserControl
    {
        public Customer_Edit()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Only hides the box. The edit fields keep their text until they are cleared or
            // overwritten by the next edit.
            editInputBox.Visibility = Visibility.Hidden;
        }

        private void btnEditCustomer_Click(object sender, RoutedEventArgs e)
        {
            // ShowCustomerForEdit converts SelectedValue to an int and matches it against KdNr, so
            // a selection is required before the fields can be filled.
            if (cbxKunde.SelectedValue != null)
            {
               
                editInputBox.Visibility = Visibility.Visible;
                // The fields must be filled before the next line clears ItemsSource, because
                // ShowCustomerForEdit still reads the combo box's SelectedValue.
                ShowCustomerForEdit();
                // Emptying the combo box means a new search is needed before another customer can
                // be picked.
                cbxKunde.ItemsSource = null;
            }
            else
                MessageBox.Show("Bitte suchen Sie nach einem Kunden\nund wählen Sie Ihn in der Liste aus!\nDann kann dieser editiert werden.", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void btnClearCustomer_Click(object sender, RoutedEventArgs e)
        {
            ClearEditInputMask();
        }

        private void btnSaveEditCustomer_Click(object sender, RoutedEventArgs e)
        {
            SaveEditedCustomer();
        }

        private void SaveEditedCustomer()
        {
            // Stays true only if every check below passes, and it gates the save. The checks form
            // an else-if chain, so one click reports and marks only the first empty or invalid
            // field.
            bool critical = true;
            //negativ
            if (txtEditName.Text.Length <= 0)
            {
                critical = false;
                MessageBox.Show("Bitte geben Sie den Name des Kunden ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                txtEditName.Background = Brushes.Red;
            }
            else if (txtEditVorname.Text.Length <= 0)
            {
                critical = false;
                MessageBox.Show("Bitte geben Sie den Vorname des Kunden ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                txtEditVorname.Background = Brushes.Red;
            }
            else if (txtEditStrasse.Text.Length <= 0)
            {
                critical = false;
                MessageBox.Show("Bitte geben Sie die Strasse des Kunden ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                txtEditStrasse.Background = Brushes.Red;
            }
            else if (txtEditHausNr.Text.Length <= 0)
            {
                critical = false;
                MessageBox.Show("Bitte geben Sie die Hausnummer des Kunden ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                txtEditHausNr.Background = Brushes.Red;
            }
            else if (txtEditPLZ.Text.Length <= 0)
            {
                critical = false;
                MessageBox.Show("Bitte geben Sie die PLZ des Kunden ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                txtEditPLZ.Background = Brushes.Red;
            }
            else if (txtEditPLZ.Text.Length != 5 || !Utilities.IsPositiveInt(txtEditPLZ.Text))
            {
                critical = false;
                MessageBox.Show("Die PLZ hat kein gültiges Format!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                txtEditPLZ.Background = Brushes.Red;
            }
            else if (txtEditOrt.Text.Length <= 0)
            {
                critical = false;
                MessageBox.Show("Bitte geben Sie den Ort des Kunden ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                txtEditOrt.Background = Brushes.Red;
            }

            if (critical)
            {
                // A new object replaces the stored one instead of being changed in place. That is
                // why tickets holding the old reference are updated separately below.
                KundeModel k = new KundeModel();
                // The number comes from txtEditKdNr, which ShowCustomerForEdit filled.
                // Convert.ToInt32 throws a FormatException if that text is not an integer.
                k.KdNr = Convert.ToInt32(txtEditKdNr.Text);
                k.Name = txtEditName.Text;
                k.Vorname = txtEditVorname.Text;
                k.Strasse = txtEditStrasse.Text;
                k.HausNr = txtEditHausNr.Text;
                k.Plz = txtEditPLZ.Text;
                k.Ort = txtEditOrt.Text;

                //Datenbank Update
                for (int i = 0; i < KundenModelView.KundenList.Count; i++)
                {
                    // Every entry with a matching KdNr is replaced. The refresh, clearing and
                    // hiding run only inside a match, so with no match the edit box stays open and
                    // filled.
                    if (KundenModelView.KundenList[i].KdNr == k.KdNr)
                    {
                        KundenModelView.KundenList[i] = k;
                        Customer_Table.UpdateDatagrid();
                        ClearEditInputMask();
                        editInputBox.Visibility = Visibility.Hidden;
                    }
                }
                //Update alter Tickets
                for (int i = 0; i < TicketModelView.TicketList.Count; i++)
                {
                    // Each ticket holds its own Kunde reference, so it is pointed at the new
                    // object. The refresh runs once for every matching ticket.
                    if (TicketModelView.TicketList[i].Kunde.KdNr == k.KdNr)
                    {
                        TicketModelView.TicketList[i].Kunde = k;
                        Customer_Table.UpdateDatagrid();
                        // Once a Ticket_Table exists, this delegate calls its RefreshUserControl.
                        // That method also writes the whole project to MainWindow.path, so the
                        // saved edit is persisted here.
                        Ticket_Table.UpdateDatagrid();
                        ClearEditInputMask();
                        editInputBox.Visibility = Visibility.Hidden;
                    }
                }
            }

        }

        /// <summary>
        /// txtEditKdNr is left untouched, so the number of the last edited customer stays in its
        /// box.
        /// </summary>
        private void ClearEditInputMask()
        {
            txtEditName.Text = string.Empty;
            txtEditVorname.Text = string.Empty;
            txtEditStrasse.Text = string.Empty;
            txtEditHausNr.Text = string.Empty;
            txtEditPLZ.Text = string.Empty;
            txtEditOrt.Text = string.Empty;

        }
        /// <summary>
        /// With every search box empty, each clause of the search predicate is true, so the next
        /// search returns every customer.
        /// </summary>
        private void ClearInputMask()
        {
            txtKdNr.Text = string.Empty;
            txtName.Text = string.Empty;
            txtVorname.Text = string.Empty;
            txtStrasse.Text = string.Empty;
            txtHausNr.Text = string.Empty;
            txtPLZ.Text = string.Empty;
            txtOrt.Text = string.Empty;

        }

        private void ShowCustomerForEdit()
        {
            // The selected number must exist in KundenList. FirstOrDefault returns null otherwise,
            // and the next line reads k.KdNr.
            KundeModel k = KundenModelView.KundenList.FirstOrDefault(x => x.KdNr == Convert.ToInt32(cbxKunde.SelectedValue));
            txtEditKdNr.Text = Convert.ToString(k.KdNr);
            txtEditName.Text = k.Name;
            txtEditVorname.Text = k.Vorname;
            txtEditStrasse.Text = k.Strasse;
            txtEditHausNr.Text = k.HausNr;
            txtEditPLZ.Text = k.Plz;
            txtEditOrt.Text = k.Ort;
        }

        private void btnSearchCustomer_Click(object sender, RoutedEventArgs e)
        {
            // An empty customer number counts as valid and acts as a wildcard. Any other text must
            // pass IsPositiveInt, or the box is marked red and no search runs.
            if (Utilities.IsPositiveInt(txtKdNr.Text) || txtKdNr.Text.Equals(string.Empty))
            {
                // Each clause is true when its box is empty or when the property equals the text
                // exactly, including case. For example, with only Name set to "Meier", only
                // customers named exactly "Meier" are kept. The non-short-circuit | and & evaluate
                // every part, so TryToConvertToInt runs even for an empty box, and its result is
                // then ignored.
                var k = KundenModelView.KundenList.FindAll(
                 x => (x.KdNr == Utilities.TryToConvertToInt(txtKdNr.Text) | txtKdNr.Text.Equals(string.Empty)) &
                 (x.Name.Equals(txtName.Text) | txtName.Text.Equals(string.Empty)) &
                 (x.Vorname.Equals(txtVorname.Text) | txtVorname.Text.Equals(string.Empty)) &
                 (x.Strasse.Equals(txtStrasse.Text) | txtStrasse.Text.Equals(string.Empty)) &
                 (x.HausNr.Equals(txtHausNr.Text) | txtHausNr.Text.Equals(string.Empty)) &
                 (x.Plz.Equals(txtPLZ.Text) | txtPLZ.Text.Equals(string.Empty)) &
                 (x.Ort.Equals(txtOrt.Text) | txtOrt.Text.Equals(string.Empty))
                 );

                // The list is cleared before the result check, so a search with no result leaves
                // the combo box empty instead of showing the previous matches.
                cbxKunde.ItemsSource = null;
                if (k != null && k.Count > 0)
                { 
                    this.cbxKunde.ItemsSource = k;
                }
                else
                    MessageBox.Show("Es wurde kein Eintrag gefunden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            else
            {
                MessageBox.Show("Die Kundennummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                txtKdNr.Background = Brushes.Red;
            }

           


        }

        private void txtKdNr_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Resets the red error marker from a failed search once the number changes.
            txtKdNr.Background = Brushes.AliceBlue;
        }

        private void txtEditName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // This and the following edit-field handlers clear the red marker that
            // SaveEditedCustomer sets on the first invalid field.
            txtEditName.Background = Brushes.AliceBlue;
        }

        private void txtEditVorname_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditVorname.Background = Brushes.AliceBlue;
        }

        private void txtEditStrasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditStrasse.Background = Brushes.AliceBlue;
        }

        private void txtEditHausNr_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditHausNr.Background = Brushes.AliceBlue;
        }

        private void txtEditPLZ_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditPLZ.Background = Brushes.AliceBlue;
        }

        private void txtEditOrt_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditOrt.Background = Brushes.AliceBlue;
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            ClearInputMask();
        }

        private void txtName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The search fields get the same reset, although only txtKdNr is ever marked red by
            // the search.
            txtName.Background = Brushes.AliceBlue;
        }

        private void txtVorname_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtVorname.Background = Brushes.AliceBlue;
        }

        private void txtStrasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtStrasse.Background = Brushes.AliceBlue;
        }

        private void txtHausNr_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtHausNr.Background = Brushes.AliceBlue;
        }

        private void txtPLZ_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtPLZ.Background = Brushes.AliceBlue;
        }

        private void txtOrt_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtOrt.Background = Brushes.AliceBlue;
        }
    }
}
