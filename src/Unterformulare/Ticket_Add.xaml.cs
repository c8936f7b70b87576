/*
 * Drives a ticket booking form: the user narrows the customer list and the timetable list, then
 * books seats and berths for one customer on one journey and date. SearchCustomer filters the
 * shared KundenModelView.KundenList, and btnSearchRouteObj_Click filters
 * FahrplanModelView.FahrplanList by start, destination and a departure window chosen by weekday;
 * each search replaces the ItemsSource of its combo box. btnBook_Click validates the selections,
 * the date and the four count boxes in a fixed order, then AddTicket compares the new counts plus
 * all earlier bookings for the same date and journey against the train's capacity. Only if every
 * capacity holds is a TicketModel appended to TicketModelView.TicketList, the ticket table
 * refreshed and the ticket printed. A failed check paints the offending box red, and each
 * TextChanged handler paints it back to AliceBlue once the user edits it.
 */
using FluentTest;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using TrainBill.Models;
using TrainBill.ModelViews;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaktionslogik für Ticket_Add.xaml
    /// </summary>
    public partial class Ticket_Add : UserControl
    {
        public Ticket_Add()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Räumt alles auf für eine neue übersicht
        /// </summary>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // Resets all three areas at once and puts the full customer and timetable lists back
            // into the combo boxes, undoing any earlier search filter.
            this.ClearInputMask();
        }

        #region Subfunctions

        /// <summary>
        /// räumt im sichtbaren Bereich alles auf
        /// </summary>
        private void ClearInputMask()
        {
            // The customer and route areas are cleared first, which also empties txtDatum, so the
            // ticket area below only has to reset its four count boxes.
            this.ClearCustomerInputMask();
            this.ClearRouteInputMask();
            // Setting null before assigning the same list again makes the ComboBox rebuild its
            // items, so customers added to the plain List since the last assignment appear and any
            // search result is replaced by the full list.
            this.cboTicketCustomer.ItemsSource = null;
            this.cboTicketCustomer.ItemsSource = KundenModelView.KundenList;
            // With no selection, btnBook_Click refuses to book until the user chooses a customer
            // and a journey again.
            this.cboTicketCustomer.SelectedItem = null;
            this.cboTicketTimeTable.ItemsSource = null;
            this.cboTicketTimeTable.ItemsSource = FahrplanModelView.FahrplanList;
            this.cboTicketTimeTable.SelectedItem = null;
            // Resets the four count boxes and their red error marking from a failed booking.
            this.txtSchlafplaetzeErsteKlasse.Text = string.Empty;
            this.txtSchlafplaetzeZweiteKlasse.Text = string.Empty;
            this.txtSitzplaetzeErsteKlasse.Text = string.Empty;
            this.txtSitzplaetzeZweiteKlasse.Text = string.Empty;
            this.txtSchlafplaetzeErsteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
            this.txtSchlafplaetzeZweiteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
            this.txtSitzplaetzeErsteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
            this.txtSitzplaetzeZweiteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Räumt die Maske im Kundenbereich auf
        /// </summary>
        private void ClearCustomerInputMask()
        {
            // Only the search fields are reset; the customer combo box keeps whatever list the
            // last search put into it.
            this.txtKdNr.Text = string.Empty;
            this.txtName.Text = string.Empty;
            this.txtVorname.Text = string.Empty;
            this.txtStrasse.Text = string.Empty;
            this.txtHausNr.Text = string.Empty;
            this.txtOrt.Text = string.Empty;
            this.txtPLZ.Text = string.Empty;
            this.txtKdNr.Background = System.Windows.Media.Brushes.AliceBlue;
            this.txtName.Background = System.Windows.Media.Brushes.AliceBlue;
            this.txtVorname.Background = System.Windows.Media.Brushes.AliceBlue;
            this.txtStrasse.Background = System.Windows.Media.Brushes.AliceBlue;
            this.txtHausNr.Background = System.Windows.Media.Brushes.AliceBlue;
            this.txtOrt.Background = System.Windows.Media.Brushes.AliceBlue;
            this.txtPLZ.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Räumt im Kundenbereich alles auf
        /// </summary>
        private void btnClearCustomer_Click(object sender, RoutedEventArgs e)
        {
            this.ClearCustomerInputMask();
        }

        /// <summary>
        /// Sucht in der Liste aller Kunden nach einem entsprechendem Kriterium
        /// </summary>
        private void SearchCustomer()
        {
            // The search runs only if the customer number is empty or passes IsPositiveInt;
            // otherwise the box turns red and the combo box is left untouched.
            if (Utilities.IsPositiveInt(this.txtKdNr.Text) || this.txtKdNr.Text.Equals(string.Empty))
            {
                // Each field acts as a wildcard when empty and otherwise needs an exact Equals
                // match, so partial text finds nothing. For example, with only Name filled in, the
                // result is every customer whose Name equals that text exactly. The
                // non-short-circuit | and & evaluate every operand for every customer, including
                // TryToConvertToInt when the number box is empty.
                List<KundeModel> customerList = KundenModelView.KundenList.FindAll(x =>
                 (x.KdNr.Equals(Utilities.TryToConvertToInt(this.txtKdNr.Text)) | this.txtKdNr.Text.Equals(string.Empty)) &
                 (x.Name.Equals(this.txtName.Text) | this.txtName.Text.Equals(string.Empty)) &
                 (x.Vorname.Equals(this.txtVorname.Text) | this.txtVorname.Text.Equals(string.Empty)) &
                 (x.Strasse.Equals(this.txtStrasse.Text) | this.txtStrasse.Text.Equals(string.Empty)) &
                 (x.HausNr.Equals(this.txtHausNr.Text) | this.txtHausNr.Text.Equals(string.Empty)) &
                 (x.Plz.Equals(this.txtPLZ.Text) | this.txtPLZ.Text.Equals(string.Empty)) &
                 (x.Ort.Equals(this.txtOrt.Text) | this.txtOrt.Text.Equals(string.Empty)));

                // The old list is removed before the result is known, so a search without hits
                // leaves the combo box empty until the mask is cleared or a new search succeeds.
                this.cboTicketCustomer.ItemsSource = null;
                if (customerList != null && customerList.Count > 0)
                {
                    this.cboTicketCustomer.ItemsSource = customerList;
                }
                else
                {
                    MessageBox.Show("Es wurde kein Eintrag gefunden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            else
            {
                // The red marking stays until txtKdNr_TextChanged resets it on the next edit.
                MessageBox.Show("Die Kundennummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                this.txtKdNr.Background = System.Windows.Media.Brushes.Red;
            }
        }

        /// <summary>
        /// Only forwards to SearchCustomer, which does all the work.
        /// </summary>
        private void btnSearchCustomerObj_Click(object sender, RoutedEventArgs e)
        {
            this.SearchCustomer();
        }

        /// <summary>
        /// Bucht ein Ticket
        /// </summary>
        private void btnBook_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in this order: customer, journey, date, at least one count, then each
            // count on its own. The first failure shows its message and stops, so at most one box
            // is marked red per click.
            if (this.cboTicketCustomer.SelectedValue != null)
            {
                if (this.cboTicketTimeTable.SelectedValue != null)
                {
                    // AddTicket calls DateTime.Parse on this same text several times and depends
                    // on this check having passed.
                    if (Utilities.TryToConvertToDate(this.txtDatum.Text))
                    {
                        // At least one of the four boxes must hold text; the boxes left empty
                        // count as zero in AddTicket.
                        if (this.txtSitzplaetzeErsteKlasse.Text.Length > 0 || this.txtSitzplaetzeZweiteKlasse.Text.Length > 0 || this.txtSchlafplaetzeErsteKlasse.Text.Length > 0 || this.txtSchlafplaetzeZweiteKlasse.Text.Length > 0)
                        {
                            // Each box may be empty or must pass IsPositiveInt. For example, "2"
                            // in first-class seats with the other three empty passes all four
                            // checks.
                            if ((this.txtSitzplaetzeErsteKlasse.Text.Length > 0 && Utilities.IsPositiveInt(this.txtSitzplaetzeErsteKlasse.Text)) || this.txtSitzplaetzeErsteKlasse.Text.Length == 0)
                            {
                                if ((this.txtSitzplaetzeZweiteKlasse.Text.Length > 0 && Utilities.IsPositiveInt(this.txtSitzplaetzeZweiteKlasse.Text)) || this.txtSitzplaetzeZweiteKlasse.Text.Length == 0)
                                {
                                    if ((this.txtSchlafplaetzeErsteKlasse.Text.Length > 0 && Utilities.IsPositiveInt(this.txtSchlafplaetzeErsteKlasse.Text)) || this.txtSchlafplaetzeErsteKlasse.Text.Length == 0)
                                    {
                                        if ((this.txtSchlafplaetzeZweiteKlasse.Text.Length > 0 && Utilities.IsPositiveInt(this.txtSchlafplaetzeZweiteKlasse.Text)) || this.txtSchlafplaetzeZweiteKlasse.Text.Length == 0)
                                        {
                                            // Convert.ToInt32 in AddTicket runs only on non-empty
                                            // boxes, and each of those has passed IsPositiveInt
                                            // here.
                                            this.AddTicket();
                                        }
                                        else
                                        {
                                            MessageBox.Show("Die Eingabe im Feld 'Schlafplätze 2. Klasse' ist Fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                                            this.txtSchlafplaetzeZweiteKlasse.Background = System.Windows.Media.Brushes.Red;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Die Eingabe im Feld 'Schlafplätze 1. Klasse' ist Fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                                        this.txtSchlafplaetzeErsteKlasse.Background = System.Windows.Media.Brushes.Red;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Die Eingabe im Feld 'Sitzplätze 2. Klasse' ist Fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                                    this.txtSitzplaetzeZweiteKlasse.Background = System.Windows.Media.Brushes.Red;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Die Eingabe im Feld 'Sitzplätze 1. Klasse' ist Fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                                this.txtSitzplaetzeErsteKlasse.Background = System.Windows.Media.Brushes.Red;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Bitte geben Sie die Anzahl der Personen nach Klasse ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Bitte geben Sie ein Datum ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        this.txtDatum.Background = System.Windows.Media.Brushes.Red;
                    }
                }
                else
                {
                    MessageBox.Show("Bitte wählen Sie eine Fahrt aus! Um die auswahl einzuschränken nutzen Sie bitte die Suchfunktion.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                MessageBox.Show("Bitte wählen Sie einen Kunden aus! Um die auswahl einzuschränken nutzen Sie bitte die Suchfunktion.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Fügt ein Ticket hinzu
        /// </summary>
        private void AddTicket()
        {
            // The old* totals collect what earlier tickets already hold for the same date and
            // journey; the new counts stay zero for boxes left empty.
            int oldSeatsFirst = 0;
            int oldSeatsSecond = 0;
            int oldSleepFirst = 0;
            int oldSleepSecond = 0;
            int seatsFirst = 0;
            int seatsSecond = 0;
            int sleepFirst = 0;
            int sleepSecond = 0;

            if (!this.txtSitzplaetzeErsteKlasse.Text.Equals(string.Empty))
            {
                seatsFirst = Convert.ToInt32(this.txtSitzplaetzeErsteKlasse.Text);
            }

            if (!this.txtSitzplaetzeZweiteKlasse.Text.Equals(string.Empty))
            {
                seatsSecond = Convert.ToInt32(this.txtSitzplaetzeZweiteKlasse.Text);
            }

            if (!this.txtSchlafplaetzeErsteKlasse.Text.Equals(string.Empty))
            {
                sleepFirst = Convert.ToInt32(this.txtSchlafplaetzeErsteKlasse.Text);
            }

            if (!this.txtSchlafplaetzeZweiteKlasse.Text.Equals(string.Empty))
            {
                sleepSecond = Convert.ToInt32(this.txtSchlafplaetzeZweiteKlasse.Text);
            }
            // Collects every existing ticket with the same parsed date and the same journey
            // number. Convert.ToInt32 on the combo's SelectedValue means that value must be
            // convertible to the FahrtenNr number.
            List<TicketModel> ticketListTmp = TicketModelView.TicketList.FindAll(t => t.Datum.Equals(DateTime.Parse(this.txtDatum.Text)) && t.Fahrt.FahrtenNr == Convert.ToInt32(this.cboTicketTimeTable.SelectedValue));

            // FindAll returns an empty list when nothing matches, so the totals simply stay zero
            // for a journey with no bookings on that date.
            if (ticketListTmp != null && ticketListTmp.Count > 0)
            {
                foreach (TicketModel olT in ticketListTmp)
                {
                    oldSeatsFirst += olT.AnzahlErsteKlasseSitzplaetze;
                    oldSeatsSecond += olT.AnzahlZweiteKlasseSitzplaetze;
                    oldSleepFirst += olT.AnzahlErsteKlasseSchlafplaetze;
                    oldSleepSecond += olT.AnzahlZweiteKlasseSchlafplaetze;
                }
            }

            // The journey is looked up again by number in the full timetable list, so the capacity
            // comes from the train linked to that entry.
            FahrplanModel fahrplanTmp = FahrplanModelView.FahrplanList.FirstOrDefault(f => f.FahrtenNr == Convert.ToInt32(this.cboTicketTimeTable.SelectedValue));


            // Capacities are checked category by category, and only the first shortage is
            // reported. Example: the train has 50 first-class seats and earlier tickets hold 48,
            // so a request for 3 gives 51, which is more than 50, and the booking is refused with
            // the first-class seat message.
            if ((seatsFirst + oldSeatsFirst) <= fahrplanTmp.Zug.AnzahlErsteKlasseSitze)
            {
                if ((seatsSecond + oldSeatsSecond) <= fahrplanTmp.Zug.AnzahlZweiteKlasseSitzplaetze)
                {
                    if ((sleepFirst + oldSleepFirst) <= fahrplanTmp.Zug.AnzahlErsteKlasseSchlafplaetze)
                    {
                        if ((sleepSecond + oldSleepSecond) <= fahrplanTmp.Zug.AnzahlZweiteKlasseSchlafplaetze)
                        {
                            // Customer and journey come from SelectedItem, the counts from the
                            // parsed boxes, and the number from generateTicketNumber, which skips
                            // numbers already in TicketList.
                            var nuT = new TicketModel(generateTicketNumber(), (FahrplanModel)this.cboTicketTimeTable.SelectedItem, (KundeModel)this.cboTicketCustomer.SelectedItem, DateTime.Parse(this.txtDatum.Text), seatsFirst, seatsSecond, sleepFirst, sleepSecond);
                            // The ticket is added to the shared list before the table refresh, so
                            // UpdateDatagrid can already show it.
                            TicketModelView.TicketList.Add(nuT);
                            // Ticket_Table exposes UpdateDatagrid as a static delegate, which lets
                            // this form refresh the ticket table without holding a reference to
                            // it.
                            Ticket_Table.UpdateDatagrid.Invoke();
                            Utilities.PrintTiketInPDF(nuT);
                            MessageBox.Show("Das Ticket wurde erfolgreich gebucht!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                        else
                        {
                            MessageBox.Show("Es sind nicht genügend zweite Klasse Schlafplätze vorhanden!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Es sind nicht genügend erste Klasse Schlafplätze vorhanden!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Es sind nicht genügend zweite Klasse Sitzplätze vorhanden!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                MessageBox.Show("Es sind nicht genügend erste Klasse Sitzplätze vorhanden!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Generiert eine neue Ticket-Nr.
        /// </summary>
        /// <returns>gibt sie als int zurück</returns>
        private int generateTicketNumber()
        {
            // Draws a random non-negative int. If TicketList already holds a ticket with that
            // number, the method calls itself until it draws an unused one.
            int ticketNr = 0;
            Random zufall = new Random();
            ticketNr = zufall.Next();

            TicketModel tmpM = TicketModelView.TicketList.FirstOrDefault(x => x.TicketNr == ticketNr);
            if (tmpM != null)
            {
                ticketNr = this.generateTicketNumber();
            }

            return ticketNr;
        }

        #endregion Subfunctions

        #region Routes

        /// <summary>
        /// Sucht nach Fahrten und geht dabei alle SucRÄnderungen ein
        /// </summary>
        private void btnSearchRouteObj_Click(object sender, RoutedEventArgs e)
        {
            // The list starts empty, so when a validation check below fails, the combo box is
            // still cleared and the "no entry found" hint follows the error message.
            List<FahrplanModel> haltListTmp = new List<FahrplanModel>();
            string zeitVon = this.txtAbfahrtVon.Text;
            string zeitBis = this.txtAbfahrtBis.Text;

            // An empty departure window falls back to the whole day: an empty start becomes 00:00
            // and an empty end becomes 23:59.
            if (zeitVon.Equals(string.Empty))
            {
                zeitVon = "00:00";
            }
            if (zeitBis.Equals(string.Empty))
            {
                zeitBis = "23:59";
            }

            // Start and destination are both required here, so inside this branch the empty-text
            // wildcards in the filters below never apply and both need an exact match.
            if (!this.txtVon.Text.Equals(string.Empty))
            {
                if (!this.txtNach.Text.Equals(string.Empty))
                {
                    if (!this.txtDatum.Text.Length.Equals(0))
                    {
                        // The cutoff is the current moment minus one day. Example: at 10:00 the
                        // cutoff is 10:00 yesterday, so today's date, parsed as midnight today,
                        // passes, while yesterday's date, parsed as midnight yesterday, fails.
                        if (DateTime.Parse(this.txtDatum.Text) >= DateTime.Now.AddDays(-1))
                        {
                            // The weekday name decides which departure time of each timetable
                            // entry is checked: Samstag uses the Saturday time, Sonntag the Sunday
                            // and holiday time, and any other value the weekday time.
                            switch (Utilities.Wochentag(this.txtDatum.Text))
                            {
                                case "Samstag":
                                    // IsBetween receives the window bounds and the entry's
                                    // departure time for that day type; only entries it accepts,
                                    // with an exactly matching start and destination, stay in the
                                    // list.
                                    haltListTmp = FahrplanModelView.FahrplanList.FindAll(x => (x.Strecke.Start.Equals(this.txtVon.Text) | this.txtVon.Text.Equals(string.Empty)) & (x.Strecke.Ziel.Equals(this.txtNach.Text) | this.txtNach.Text.Equals(string.Empty)) & Utilities.IsBetween(zeitVon, zeitBis, x.AbfahrtZeitSamstag));
                                    break;

                                case "Sonntag":
                                    haltListTmp = FahrplanModelView.FahrplanList.FindAll(x => (x.Strecke.Start.Equals(this.txtVon.Text) | this.txtVon.Text.Equals(string.Empty)) & (x.Strecke.Ziel.Equals(this.txtNach.Text) | this.txtNach.Text.Equals(string.Empty)) & Utilities.IsBetween(zeitVon, zeitBis, x.AbfahrtZeitSonnUndFeiertag));
                                    break;

                                default:
                                    haltListTmp = FahrplanModelView.FahrplanList.FindAll(x => (x.Strecke.Start.Equals(this.txtVon.Text) | this.txtVon.Text.Equals(string.Empty)) & (x.Strecke.Ziel.Equals(this.txtNach.Text) | this.txtNach.Text.Equals(string.Empty)) & Utilities.IsBetween(zeitVon, zeitBis, x.AbfahrtZeitWochentag));
                                    break;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Bitte geben Sie ein Datum in der Zukunft ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                            this.txtDatum.Background = System.Windows.Media.Brushes.Red;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Es wurde kein Datum ausgewählt!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        this.txtDatum.Background = System.Windows.Media.Brushes.Red;
                    }
                }
                else
                {
                    MessageBox.Show("Bitte geben Sie einen Zielpunkt an!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                    this.txtNach.Background = System.Windows.Media.Brushes.Red;
                }
            }
            else
            {
                MessageBox.Show("Bitte geben Sie einen Startpunkt an!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                this.txtVon.Background = System.Windows.Media.Brushes.Red;
            }

            // On success the combo box shows only the matching journeys; with no match it stays
            // empty until a new search or ClearInputMask restores the full timetable.
            this.cboTicketTimeTable.ItemsSource = null;
            if (haltListTmp != null && haltListTmp.Count > 0)
            {
                this.cboTicketTimeTable.ItemsSource = haltListTmp;
            }
            else
            {
                MessageBox.Show("Es wurde kein Eintrag gefunden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// Räumt auf im Reisebereich
        /// </summary>
        private void btnRouteClear_Click(object sender, RoutedEventArgs e)
        {
            this.ClearRouteInputMask();
        }

        /// <summary>
        /// Bereitet die Maske neu für die Suche vor
        /// </summary>
        private void ClearRouteInputMask()
        {
            // txtDatum belongs to this area but is also the booking date, so clearing the route
            // also forces the user to enter a new date before btnBook_Click accepts a booking.
            this.txtDatum.Text = string.Empty;
            this.txtAbfahrtVon.Text = string.Empty;
            this.txtAbfahrtBis.Text = string.Empty;
            this.txtVon.Text = string.Empty;
            this.txtNach.Text = string.Empty;
            this.txtDatum.Background = System.Windows.Media.Brushes.AliceBlue;
            this.txtAbfahrtVon.Background = System.Windows.Media.Brushes.AliceBlue;
            this.txtAbfahrtBis.Background = System.Windows.Media.Brushes.AliceBlue;
            this.txtVon.Background = System.Windows.Media.Brushes.AliceBlue;
            this.txtNach.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtVon_TextChanged(object sender, EventArgs e)
        {
            // Any edit removes the red marking that the route search set on an empty start field.
            this.txtVon.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtNach_TextChanged(object sender, EventArgs e)
        {
            // Any edit removes the red marking that the route search set on an empty destination
            // field.
            this.txtNach.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtAbfahrtVon_TextChanged(object sender, EventArgs e)
        {
            // Restores the normal background on edit; nothing in the searches marks this box red.
            this.txtAbfahrtVon.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtAbfahrtBis_TextChanged(object sender, EventArgs e)
        {
            // Restores the normal background on edit; nothing in the searches marks this box red.
            this.txtAbfahrtBis.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtDatum_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // The date control reports a changed selection instead of changed text; this clears
            // the red marking set by the booking check or the route search.
            this.txtDatum.Background = System.Windows.Media.Brushes.AliceBlue;
        }
        #endregion Routes

        #region Customer

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtKdNr_TextChanged(object sender, EventArgs e)
        {
            // Removes the red marking that SearchCustomer sets when the customer number is not a
            // positive integer.
            this.txtKdNr.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Restores the normal background on edit; the customer search never marks this box
            // red.
            this.txtName.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtStrasse_TextChanged(object sender, EventArgs e)
        {
            this.txtStrasse.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtPLZ_TextChanged(object sender, EventArgs e)
        {
            this.txtPLZ.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtVorname_TextChanged(object sender, EventArgs e)
        {
            this.txtVorname.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtHausNr_TextChanged(object sender, EventArgs e)
        {
            this.txtHausNr.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtOrt_TextChanged(object sender, EventArgs e)
        {
            this.txtOrt.Background = System.Windows.Media.Brushes.AliceBlue;
        }
        #endregion Customer

        #region Tickets

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtSitzplaetzeErsteKlasse_TextChanged(object sender, EventArgs e)
        {
            // Removes the red marking that btnBook_Click sets when this count fails IsPositiveInt.
            this.txtSitzplaetzeErsteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtSitzplaetzeZweiteKlasse_TextChanged(object sender, EventArgs e)
        {
            // Removes the red marking that btnBook_Click sets when the second-class seat count is
            // invalid.
            this.txtSitzplaetzeZweiteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtSchlafplaetzeErsteKlasse_TextChanged(object sender, EventArgs e)
        {
            // Removes the red marking that btnBook_Click sets when the first-class berth count is
            // invalid.
            this.txtSchlafplaetzeErsteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Färbt die Textbox um, wegen Eingabe
        /// </summary>
        private void txtSchlafplaetzeZweiteKlasse_TextChanged(object sender, EventArgs e)
        {
            // Removes the red marking that btnBook_Click sets when the second-class berth count is
            // invalid.
            this.txtSchlafplaetzeZweiteKlasse.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        #endregion Tickets
    }
}
