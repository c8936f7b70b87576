/*
 * Customer entry form: btnAdd_Click checks the six text boxes in a fixed order, stops at the first
 * empty or invalid one, reports it in a MessageBox and paints that box red. When all checks pass,
 * it looks for an existing customer with the same Name and Vorname and asks before adding a
 * duplicate. AddCustomer then appends a KundeModel with a random unused number to
 * KundenModelView.KundenList, refreshes the customer table and sets GUIFlags.DataChanged. The red
 * highlights are cleared by the Clear button, by the next add attempt, or by the TextChanged
 * handler of the edited box.
 */
using System;
using TrainBill.Models;
using TrainBill.ModelViews;
using Fluent;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaction logic for Customer_Add.xaml
    /// </summary>
    public partial class Customer_Add : UserControl
    {
        public Customer_Add()
        {
            InitializeComponent();
        }

        /// <summary>
        /// leert die Textboxen / Inputmaske
        /// </summary>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            ClearInputMask();
            // Clearing the texts alone would leave a red error marker in place, so the backgrounds
            // are reset too.
            setAllTextBoxBackgroundAliceBlue();
        }

        /// <summary>
        /// Sets every box back to the AliceBlue default from the XAML, which
        /// removes any red error highlight.
        /// </summary>
        private void setAllTextBoxBackgroundAliceBlue()
        {
            txtVorname.Background = System.Windows.Media.Brushes.AliceBlue;
            txtName.Background = System.Windows.Media.Brushes.AliceBlue;
            txtStrasse.Background = System.Windows.Media.Brushes.AliceBlue;
            txtHausNr.Background = System.Windows.Media.Brushes.AliceBlue;
            txtPLZ.Background = System.Windows.Media.Brushes.AliceBlue;
            txtOrt.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        /// <summary>
        /// Fügt den Kunden zur Kundenliste hinzu und bestätigt die Transaktion mit einer MessageBox
        /// Falls eine Eingabe ungültig ist, wird ein Fehler mit einer MessageBox ausgegeben
        /// </summary>
        /// <param name="sender">Auslöser des Events</param>
        /// <param name="e">Eventdaten</param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            bool isOk = true;
            // Resets any highlight from a previous attempt, so at most one box is red after this
            // validation.
            setAllTextBoxBackgroundAliceBlue();
            #region validation

            // The checks are nested in the order Name, Vorname, Strasse, HausNr, PLZ, Ort. Only
            // the first failing field gets a message and a red background, and the later fields
            // are not checked.
            if (txtName.Text.Length > 0)
            {
                if (txtVorname.Text.Length > 0)
                {
                    if (txtStrasse.Text.Length > 0)
                    {
                        if (txtHausNr.Text.Length > 0)
                        {
                            if (txtPLZ.Text.Length > 0)
                            {
                                // A non-empty PLZ must be exactly five characters long and also
                                // pass Utilities.IsPositiveInt. For example, "1234" fails on
                                // length alone and gets the format message rather than the
                                // empty-field message.
                                if (txtPLZ.Text.Length == 5 && Utilities.IsPositiveInt(txtPLZ.Text))
                                {
                                    if (txtOrt.Text.Length > 0)
                                    {
                                        isOk = true;
                                    }
                                    else
                                    {
                                        //Error stuff
                                        isOk = false;
                                        MessageBox.Show("Bitte geben Sie den Ort des Kunden ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                                        txtOrt.Background = System.Windows.Media.Brushes.Red;
                                    }

                                }
                                else
                                {
                                    //error stuff
                                    isOk = false;
                                    MessageBox.Show("Die PLZ hat kein gültiges Format!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                                    txtPLZ.Background = System.Windows.Media.Brushes.Red;
                                }
                            }
                            else
                            {
                                //error stuff
                                isOk = false;
                                MessageBox.Show("Bitte geben Sie die PLZ des Kunden ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                                txtPLZ.Background = System.Windows.Media.Brushes.Red;
                            }
                        }
                        else
                        {
                            //error stuff
                            isOk = false;
                            MessageBox.Show("Bitte geben Sie die Hausnummer des Kunden ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                            txtHausNr.Background = System.Windows.Media.Brushes.Red;
                        }
                    }
                    else
                    {
                        //error stuff
                        isOk = false;
                        MessageBox.Show("Bitte geben Sie die Strasse des Kunden ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                        txtStrasse.Background = System.Windows.Media.Brushes.Red;
                    }
                }
                else
                {
                    //error stuff
                    isOk = false;
                    MessageBox.Show("Bitte geben Sie den Vorname des Kunden ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                    txtVorname.Background = System.Windows.Media.Brushes.Red;
                }
            }
            else
            {
                //error stuff
                isOk = false;
                MessageBox.Show("Bitte geben Sie den Name des Kunden ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                txtName.Background = System.Windows.Media.Brushes.Red;
            }
            #endregion
            if (isOk)
            {
                // Duplicate detection compares only Name and Vorname with Equals. Street, house
                // number, PLZ and city play no part, so two people with the same name trigger the
                // prompt.
                KundeModel kundeModel = KundenModelView.KundenList.FirstOrDefault(x => (x.Name.Equals(txtName.Text) && x.Vorname.Equals(txtVorname.Text)));
                if (kundeModel != null)
                {
                    // Answering No skips AddCustomer, so nothing is added and no success message
                    // appears.
                    if(System.Windows.MessageBoxResult.Yes == MessageBox.Show($"Es wurde ein Kunde der folgende Kunde bereits in der Datenbank gefunden:\n{kundeModel.Vorname} {kundeModel.Name}\n{kundeModel.Strasse} {kundeModel.HausNr}\n{kundeModel.Plz} {kundeModel.Ort}\nSoll der Kunde trotzdem hinzugefügt werden?","Hinweis...", MessageBoxButton.YesNo, MessageBoxImage.Asterisk))
                    {
                        AddCustomer();
                    }
                }
                else
                {
                    AddCustomer();
                }
                // This runs after every passed validation, so the mask is emptied whether or not
                // the customer was added. When validation fails, the input stays so it can be
                // corrected.
                ClearInputMask();
            }
        }
        private void AddCustomer()
        {
            // The new KundeModel takes its values straight from the text boxes and this method
            // checks nothing itself, so the validation in btnAdd_Click must have passed first.
            KundenModelView.KundenList
                .Add(new KundeModel(
                    generateCustumerNumber(),
                    txtVorname.Text,
                    txtName.Text,
                    txtStrasse.Text,
                    txtHausNr.Text,
                    txtPLZ.Text,
                    txtOrt.Text
                ));
            // Customer_Table.UpdateDatagrid is a static delegate, so the customer table view is
            // refreshed from the updated list before the data is flagged as changed.
            Customer_Table.UpdateDatagrid();
            GUIFlags.DataChanged = true;
            MessageBox.Show("Der Kunde wurde erfolgreich hinzugefügt!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Setzt die Nachfolgenden TextBoxen auf string.empty
        /// </summary>
        private void ClearInputMask()
        {
            txtName.Text = string.Empty;
            txtVorname.Text = string.Empty;
            txtStrasse.Text = string.Empty;
            txtHausNr.Text = string.Empty;
            txtOrt.Text = string.Empty;
            txtPLZ.Text = string.Empty;
        }

        /// <summary>
        /// Generiert eine noch nicht vergebene KundenNummer
        /// </summary>
        /// <returns>Nicht negative Ganzzahl</returns>
        private int generateCustumerNumber()
        {
            int KdNr = 0;
            // A fresh Random is created on each call, and r.Next() yields a non-negative value
            // below int.MaxValue, which matches the documented return range.
            Random r = new Random();
            KdNr = r.Next();
            // If a customer in KundenList already uses the number, the method calls itself to draw
            // again and repeats until a free number turns up.
            if(KundenModelView.KundenList.FirstOrDefault(x => x.KdNr == KdNr) != null)
            {
                KdNr = generateCustumerNumber();
            }
            return KdNr;
        }

        /// <summary>
        /// Each TextChanged handler clears the red marker of its own box as soon as its text
        /// changes, so an error highlight only lasts until the user edits that field.
        /// </summary>
        private void txtName_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtName.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtStrasse_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtStrasse.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtPLZ_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtPLZ.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtVorname_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtVorname.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtHausNr_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtHausNr.Background = System.Windows.Media.Brushes.AliceBlue;
        }

        private void txtOrt_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtOrt.Background = System.Windows.Media.Brushes.AliceBlue;
        }
    }
}
