/*
 * Lets the user search trains by any combination of their six fields, pick one from the results
 * and edit its designation and four capacity counts. A search fills cboTrain. Choosing edit copies
 * the selected train into the edit box and empties the combo box, so each further edit needs a new
 * search. Saving validates the fields in a fixed order, builds a new ZugModel and stores it in
 * place of every object with the same ZugNr in the train list, the tickets and the timetable. It
 * then refreshes the three tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using TrainBill.Models;
using TrainBill.ModelViews;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaction logic for Train_Edit.xaml
    /// </summary>
    public partial class Train_Edit : UserControl
    {
        public Train_Edit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only hides the edit box; the values stay in its fields and the shared lists are
        /// untouched.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            editInputBox.Visibility = Visibility.Hidden;
        }

        private void btnEditTrain_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is selected before a search has filled cboTrain, and again after each edit,
            // because ShowEditTrainInputMask clears its source.
            if (cboTrain.SelectedValue != null)
            {
                ShowEditTrainInputMask();
                editInputBox.Visibility = Visibility.Visible;
            }
            else
                MessageBox.Show("Bitte suchen Sie nach einem Zug\n" +
                    "und wählen Sie Ihn in der Liste aus!\n" +
                    "Dann kann dieser gelöscht werden.", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void ShowEditTrainInputMask()
        {
            // SelectedValue is converted to int and matched against ZugNr; the result is
            // dereferenced straight away, so the selection must correspond to a train in ZugList.
            ZugModel tempZug = (from x in ZugModelView.ZugList
                                where x.ZugNr == Convert.ToInt32(cboTrain.SelectedValue)
                                select x).FirstOrDefault();
            // The train number is copied too; btnSave_Click reads it back as the key for the
            // replacement.
            txtEditZugnummer.Text = tempZug.ZugNr.ToString();
            txtEditZugbezeichnung.Text = tempZug.Bezeichnung;
            txtEditAnzahlSchlafplaetzeErsteKlasse.Text = tempZug.AnzahlErsteKlasseSchlafplaetze.ToString();
            txtEditAnzahlSchlafplaetzeZweiteKlasse.Text = tempZug.AnzahlZweiteKlasseSchlafplaetze.ToString();
            txtEditAnzahlSitzeErsteKlasse.Text = tempZug.AnzahlErsteKlasseSitze.ToString();
            txtEditAnzahlSitzeZweiteKlasse.Text = tempZug.AnzahlZweiteKlasseSitzplaetze.ToString();
            // Emptying the results also clears the selection, so the edit button reports a missing
            // selection until the next search.
            cboTrain.ItemsSource = null;
        }

        /// <summary>
        /// Validates the edit fields, then replaces the train by a new object in the train list,
        /// the tickets and the timetable, and refreshes the tables.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Eingaben überprüfen
            bool lTestEingaben = true;
            // Checks run in a fixed order: designation, first-class seats, second-class seats,
            // first-class sleeping places, second-class sleeping places. Only the first failing
            // field is coloured red and reported, and the fields after it are not checked. Counts
            // must pass IsPositiveInt, so zero is accepted.
            if (txtEditZugbezeichnung.Text.Length > 0)
            {
                if (txtEditAnzahlSitzeErsteKlasse.Text.Length > 0 && Utilities.IsPositiveInt(txtEditAnzahlSitzeErsteKlasse.Text))
                {
                    if (txtEditAnzahlSitzeZweiteKlasse.Text.Length > 0 && Utilities.IsPositiveInt(txtEditAnzahlSitzeZweiteKlasse.Text))
                    {
                        if (txtEditAnzahlSchlafplaetzeErsteKlasse.Text.Length > 0 && Utilities.IsPositiveInt(txtEditAnzahlSchlafplaetzeErsteKlasse.Text))
                        {
                            if (txtEditAnzahlSchlafplaetzeZweiteKlasse.Text.Length > 0 && Utilities.IsPositiveInt(txtEditAnzahlSchlafplaetzeZweiteKlasse.Text))
                            {
                                lTestEingaben = true;
                            }
                            else
                            {
                                txtEditAnzahlSchlafplaetzeZweiteKlasse.Background = Brushes.Red;
                                MessageBox.Show("Die Eingabe im Feld 'Anzahl Schlafplätze 2. Klasse' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                                lTestEingaben = false;
                            }
                        }
                        else
                        {
                            txtEditAnzahlSchlafplaetzeErsteKlasse.Background = Brushes.Red;
                            MessageBox.Show("Die Eingabe im Feld 'Anzahl Schlafplätze 1. Klasse' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                            lTestEingaben = false;
                        }
                    }
                    else
                    {
                        txtEditAnzahlSitzeZweiteKlasse.Background = Brushes.Red;
                        MessageBox.Show("Die Eingabe im Feld 'Anzahl Sitzplätze 2. Klasse' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                        lTestEingaben = false;
                    }
                }
                else
                {
                    txtEditAnzahlSitzeErsteKlasse.Background = Brushes.Red;
                    MessageBox.Show("Die Eingabe im Feld 'Anzahl Sitzplätze 1. Klasse' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                    lTestEingaben = false;
                }
            }
            else
            {
                txtEditZugbezeichnung.Background = Brushes.Red;
                MessageBox.Show("Bitte geben Sie die Bezeichnung des Zuges ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                lTestEingaben = false;
            }

            // Reached only when every branch above passed, since each failing branch sets the flag
            // to false.
            if (lTestEingaben)
            {
                int ziAnzahlErsteKlasseSchlafplaetze = 0;
                int ziAnzahlZweiteKlasseSchlafplaetze = 0;
                int ziAnzahlErsteKlasseSitze = 0;
                int ziAnzahlZweiteKlasseSitzplaetze = 0;
                ziAnzahlErsteKlasseSchlafplaetze = Convert.ToInt32(txtEditAnzahlSchlafplaetzeErsteKlasse.Text);
                ziAnzahlZweiteKlasseSchlafplaetze = Convert.ToInt32(txtEditAnzahlSchlafplaetzeZweiteKlasse.Text);
                ziAnzahlErsteKlasseSitze = Convert.ToInt32(txtEditAnzahlSitzeErsteKlasse.Text);
                ziAnzahlZweiteKlasseSitzplaetze = Convert.ToInt32(txtEditAnzahlSitzeZweiteKlasse.Text);
                
                // The constructor takes seats before sleeping places for each class, so its
                // argument order differs from the parse order above: number, designation,
                // first-class seats, first-class sleeping, second-class seats, second-class
                // sleeping.
                ZugModel zm = new ZugModel(Convert.ToInt32(txtEditZugnummer.Text), txtEditZugbezeichnung.Text, ziAnzahlErsteKlasseSitze, ziAnzahlErsteKlasseSchlafplaetze, ziAnzahlZweiteKlasseSitzplaetze, ziAnzahlZweiteKlasseSchlafplaetze);
                
                // Zug in der ZugList ersetzen
                for (int i = 0; i < ZugModelView.ZugList.Count; i++)
                {
                    // A new object is stored rather than the old one updated, so every holder of
                    // the old reference is reassigned here and in the next two loops; without them
                    // tickets and timetable would keep the old values. The loop does not stop at
                    // the first hit, so all entries with this ZugNr are replaced.
                    if (ZugModelView.ZugList[i].ZugNr == zm.ZugNr)
                    {
                        ZugModelView.ZugList[i] = zm;
                    }
                }
                // Zug im TicketModel ersetzen
                for (int i = 0; i < TicketModelView.TicketList.Count; i++)
                {
                    // Each matching ticket's Fahrt gets the new train, so PrintTiketInPDF and the
                    // ticket table use the edited designation.
                    if (TicketModelView.TicketList[i].Fahrt.Zug.ZugNr == zm.ZugNr)
                    {
                        TicketModelView.TicketList[i].Fahrt.Zug = zm;
                    }
                }
                // Zug im Fahrplan ersetzen
                for (int i = 0; i < FahrplanModelView.FahrplanList.Count; i++)
                {
                    // Timetable entries are updated as well; if a ticket's Fahrt is the same
                    // object as a timetable entry, it is simply assigned twice.
                    if (FahrplanModelView.FahrplanList[i].Zug.ZugNr == zm.ZugNr)
                    {
                        FahrplanModelView.FahrplanList[i].Zug = zm;
                    }
                }

                // ClearEditInputMask leaves the number field as it is; the next
                // ShowEditTrainInputMask fills it again.
                ClearEditInputMask();
                editInputBox.Visibility = Visibility.Hidden;
                // The static UpdateDatagrid delegates of the three table controls are invoked so
                // they show the replaced objects.
                Train_Table.UpdateDatagrid();
                Ticket_Table.UpdateDatagrid();
                TimeTable_Table.UpdateDatagrid();
            }

        }
        /// <summary>
        /// Filters ZugList by every non-empty search field; each field must match exactly, all of
        /// them must match together, and an empty field matches any value.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            List<ZugModel> foundTrains;

            // The number is checked before filtering, so a non-numeric entry never reaches the
            // filter; an empty number field is allowed and acts as a wildcard.
            if (Utilities.IsPositiveInt(txtZugnummer.Text) || txtZugnummer.Text.Equals(String.Empty))
            {
                // Counts are compared as text against the ZugModel values turned into strings, so
                // "05" does not match 5 and a leading space fails. The designation comparison is
                // exact and case-sensitive, and with every field empty all trains are returned.
                // TryToConvertToInt runs once per train and yields 0 for empty text, but the
                // empty-text alternative then decides the result.
                foundTrains = (ZugModelView.ZugList.FindAll(delegate(ZugModel x) { return (x.ZugNr == Utilities.TryToConvertToInt(txtZugnummer.Text) || txtZugnummer.Text.Equals(String.Empty))
                    && (x.Bezeichnung.Equals(txtZugbezeichnung.Text) || txtZugbezeichnung.Text.Equals(String.Empty))
                    && (x.AnzahlErsteKlasseSitze.ToString().Equals(txtAnzahlSitzeErsteKlasse.Text) || txtAnzahlSitzeErsteKlasse.Text.Equals(String.Empty))
                    && (x.AnzahlZweiteKlasseSitzplaetze.ToString().Equals(txtAnzahlSitzeZweiteKlasse.Text) || txtAnzahlSitzeZweiteKlasse.Text.Equals(String.Empty))
                    && (x.AnzahlErsteKlasseSchlafplaetze.ToString().Equals(txtAnzahlSchlafplaetzeErsteKlasse.Text) || txtAnzahlSchlafplaetzeErsteKlasse.Text.Equals(String.Empty))
                    && (x.AnzahlZweiteKlasseSchlafplaetze.ToString().Equals(txtAnzahlSchlafplaetzeZweiteKlasse.Text) || txtAnzahlSchlafplaetzeZweiteKlasse.Text.Equals(String.Empty)); }));

                // Old results are removed first, so a search without hits leaves the combo box
                // empty instead of showing the previous list.
                cboTrain.ItemsSource = null;
                if (foundTrains == null || foundTrains.Count == 0)
                    MessageBox.Show("Es wurde kein Eintrag gefunden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                else
                {
                    cboTrain.ItemsSource = foundTrains;
                }
            }
            else
            {
                MessageBox.Show("Die Zugnummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen.",
                                "Fehler",
                                MessageBoxButton.OK,
                                MessageBoxImage.Hand);
                // The red mark stays until txtZugnummer_TextChanged or ClearInputMask sets
                // AliceBlue again.
                txtZugnummer.Background = Brushes.Red;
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
        /// Only the number field's background is reset, since the search colours no other field
        /// red.
        /// </summary>
        private void ClearInputMask()
        {
            txtZugnummer.Text = String.Empty;
            txtZugbezeichnung.Text = String.Empty;
            txtAnzahlSchlafplaetzeErsteKlasse.Text = String.Empty;
            txtAnzahlSchlafplaetzeZweiteKlasse.Text = String.Empty;
            txtAnzahlSitzeErsteKlasse.Text = String.Empty;
            txtAnzahlSitzeZweiteKlasse.Text = String.Empty;

            txtZugnummer.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// Setting the text fires the TextChanged handlers, which reset a red background, but only
        /// for fields whose text actually changes; an empty field marked red stays red.
        /// </summary>
        private void ClearEditInputMask()
        {
            txtEditZugbezeichnung.Text = String.Empty;
            txtEditAnzahlSchlafplaetzeErsteKlasse.Text = String.Empty;
            txtEditAnzahlSchlafplaetzeZweiteKlasse.Text = String.Empty;
            txtEditAnzahlSitzeErsteKlasse.Text = String.Empty;
            txtEditAnzahlSitzeZweiteKlasse.Text = String.Empty;
        }

        #region TextChanged Zugdaten

        /// <summary>
        /// Each handler below restores the normal background as soon as the user edits the field,
        /// undoing the red validation mark.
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

        #endregion

        #region TextChanged Edit
        /// <summary>
        /// The number field is never coloured red here; this handler also runs when
        /// ShowEditTrainInputMask fills it.
        /// </summary>
        private void txtEditZugnummer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditZugnummer.Background = Brushes.AliceBlue;
        }

        private void txtEditAnzahlSitzeErsteKlasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditAnzahlSitzeErsteKlasse.Background = Brushes.AliceBlue;
        }

        private void txtEditAnzahlSitzeZweiteKlasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditAnzahlSitzeZweiteKlasse.Background = Brushes.AliceBlue;
        }

        private void txtEditAnzahlSchlafplaetzeErsteKlasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditAnzahlSchlafplaetzeErsteKlasse.Background = Brushes.AliceBlue;
        }

        private void txtEditAnzahlSchlafplaetzeZweiteKlasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditAnzahlSchlafplaetzeZweiteKlasse.Background = Brushes.AliceBlue;
        }

        private void txtEditZugbezeichnung_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtEditZugbezeichnung.Background = Brushes.AliceBlue;
        }
        #endregion
        /// <summary>
        /// Resets the mark set when the search rejected the train number.
        /// </summary>
        private void txtZugnummer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtZugnummer.Background = Brushes.AliceBlue;
        }
    }
}
