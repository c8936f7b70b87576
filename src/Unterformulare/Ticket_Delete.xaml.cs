/*
 * A WPF user control that cancels a ticket in three steps. First, the customer search filters
 * KundenModelView.KundenList by whichever fields are filled in. Next, choosing a customer in
 * cboTicketCustomer loads that customer's tickets from TicketModelView.TicketList into cboTicket.
 * Last, the user types the ticket number again, and btnBook removes the ticket only when that
 * number matches the selected ticket. Invalid inputs are painted red, and the TextChanged handlers
 * reset them to AliceBlue.
 */
using FluentTest;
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
    /// Interaktionslogik für Ticket_Delete.xaml
    /// </summary>
    public partial class Ticket_Delete : UserControl
    {
        public Ticket_Delete()
        {
            InitializeComponent();
        }
        private void btnSearchCustomerObj_Click(object sender, RoutedEventArgs e)
        {
            SearchCustomer();
        }
        private void SearchCustomer()
        {
            // The customer number must be a positive integer or left empty; an empty field means
            // "do not filter by number".
            if (Utilities.IsPositiveInt(txtKdNr.Text) || txtKdNr.Text.Equals(string.Empty))
            {
                // Each filled field must match exactly and case-sensitively, while an empty field
                // matches every customer. For example, Name "Muster" with all other fields empty
                // returns every customer whose Name is exactly "Muster", and all fields empty
                // returns the whole list. The non-short-circuit & evaluates every condition for
                // each customer.
                List<KundeModel> CustomerList = KundenModelView.KundenList.FindAll(x =>
                ((x.KdNr == Utilities.TryToConvertToInt(txtKdNr.Text)) || txtKdNr.Text.Equals(string.Empty))
                & ((x.Name.Equals(txtName.Text)) || txtName.Text.Equals(string.Empty))
                & ((x.Vorname.Equals(txtVorname.Text)) || txtVorname.Text.Equals(string.Empty))
                & ((x.Strasse.Equals(txtStrasse.Text)) || txtStrasse.Text.Equals(string.Empty))
                & ((x.HausNr.Equals(txtHausNr.Text)) || txtHausNr.Text.Equals(string.Empty))
                & ((x.Plz.Equals(txtPLZ.Text)) || txtPLZ.Text.Equals(string.Empty))
                & ((x.Ort.Equals(txtOrt.Text)) || txtOrt.Text.Equals(string.Empty)));

                // The source is cleared first, so a search with no hits leaves the combo box empty
                // instead of still showing earlier results.
                cboTicketCustomer.ItemsSource = null;
                if (CustomerList != null && CustomerList.Count > 0)
                {
                    cboTicketCustomer.ItemsSource = CustomerList;
                }
                else
                {
                    MessageBox.Show("Es wurde kein Eintrag gefunden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            else
            {
                // The number field is marked red only in this branch; the other search fields are
                // never marked by the search.
                MessageBox.Show("Die Kundennummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                txtKdNr.Background = Brushes.Red;
            }
        }

        private void btnClearCustomer_Click(object sender, RoutedEventArgs e)
        {
            ClearCustomerInputMask();
        }
        /// <summary>
        /// Backgrounds are reset explicitly because assigning an empty Text to an already empty
        /// field raises no TextChanged event, so a red field would otherwise stay red.
        /// </summary>
        private void ClearCustomerInputMask()
        {
            txtKdNr.Text = string.Empty;
            txtName.Text = string.Empty;
            txtVorname.Text = string.Empty;
            txtStrasse.Text = string.Empty;
            txtHausNr.Text = string.Empty;
            txtOrt.Text = string.Empty;
            txtPLZ.Text = string.Empty;

            txtKdNr.Background = Brushes.AliceBlue;
            txtName.Background = Brushes.AliceBlue;
            txtVorname.Background = Brushes.AliceBlue;
            txtStrasse.Background = Brushes.AliceBlue;
            txtHausNr.Background = Brushes.AliceBlue;
            txtOrt.Background = Brushes.AliceBlue;
            txtPLZ.Background = Brushes.AliceBlue;
        }

        private void cboTicketCustomer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Setting ItemsSource to null also raises SelectionChanged with no selection, and this
            // guard skips that case.
            if (cboTicketCustomer.ItemsSource != null && cboTicketCustomer.SelectedValue != null)
            {
                // SelectedValue is cast to int and compared with each ticket's customer number.
                // The combo box must therefore expose an int customer number as its selected
                // value, otherwise the cast throws.
                List<TicketModel> TicketList = TicketModelView.TicketList.FindAll(t => t.Kunde.KdNr == (int)cboTicketCustomer.SelectedValue);
                cboTicket.ItemsSource = null;
                cboTicket.ItemsSource = TicketList;
            }
        }

        private void btnBook_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in the order customer selected, ticket selected, number entered, number
            // format. The first failure is reported and nothing is deleted.
            if (cboTicketCustomer.SelectedItem != null)
            {
                if (cboTicket.SelectedItem != null)
                {
                    if (!txtTicketNr.Text.Equals(string.Empty)) // TicketNr wirklich eingegeben...
                    {
                        if (Utilities.IsPositiveInt(txtTicketNr.Text))
                        {
                            bool deleted = false;
                            // A ticket is removed only if its number equals both the typed number
                            // and the selected ticket's number, so the typed number acts as a
                            // confirmation. For example, with ticket 1234 selected, typing 1243
                            // matches nothing and the failure message is shown.
                            for (int i = 0; i < TicketModelView.TicketList.Count; i++)
                            {
                                if ((TicketModelView.TicketList[i].TicketNr == Convert.ToInt32(txtTicketNr.Text))
                                    && (TicketModelView.TicketList[i].TicketNr == (int)cboTicket.SelectedValue))
                                {
                                    deleted = true;
                                    // The loop breaks right after RemoveAt, so the index shift
                                    // caused by the removal never affects the iteration. The list
                                    // is the shared static ticket list, so the removal is visible
                                    // to the rest of the program.
                                    TicketModelView.TicketList.RemoveAt(i);
                                    // The form is reset before the confirmation and the table
                                    // refresh, which also empties the ticket combo box that still
                                    // held the removed ticket.
                                    ClearInputMask();
                                    MessageBox.Show("Das Ticket wurde erfolgreich storniert.", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    Ticket_Table.UpdateDatagrid();
                                    break;
                                }
                            }
                            if (!deleted)
                            {
                                MessageBox.Show("Das Ticket konnte nicht storniert werden.\nEventuell ist die Ticketnummer fehlerhaft.", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Die Eingabe der Ticketnummer ist fehlerhaft! Die Ticketnummer besteht nur aus Zahlen.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                            txtTicketNr.Background = Brushes.Red;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Es wurde keine Ticketnummereingegeben!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                        txtTicketNr.Background = Brushes.Red;
                    }
                }
                else
                {
                    MessageBox.Show("Es wurde kein Ticket ausgewählt!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                MessageBox.Show("Es wurde kein Kunde ausgewählt!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            ClearInputMask();
        }
        /// <summary>
        /// The full customer list is restored as the combo box source, replacing any search result,
        /// and the ticket list is emptied until a customer is chosen again.
        /// </summary>
        private void ClearInputMask()
        {
            ClearCustomerInputMask();
            cboTicketCustomer.ItemsSource = null;
            cboTicketCustomer.ItemsSource = KundenModelView.KundenList;
            cboTicket.ItemsSource = null;
            txtTicketNr.Text = string.Empty;
        }

        /// <summary>
        /// Editing any field clears the red error marking set by the search or the cancel button.
        /// </summary>
        private void txtName_TextChanged(object sender, TextChangedEventArgs e)
        {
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

        private void txtKdNr_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtKdNr.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// The ticket number field is not reset by ClearCustomerInputMask, so only editing it
        /// clears its red marking.
        /// </summary>
        private void txtTicketNr_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtTicketNr.Background = Brushes.AliceBlue;
        }
    }

}
