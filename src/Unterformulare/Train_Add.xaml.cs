/*
 * An input form for a new train. A click on Add checks the designation and four count fields in a
 * fixed order, stops at the first bad field, colours it red and reports it. Valid input is checked
 * against ZugModelView.ZugList by designation, and a duplicate needs the user's confirmation. The
 * train is then added under a random unused number, and Train_Table.UpdateDatagrid is invoked,
 * which refreshes the table and saves the whole project. The TextChanged handlers reset each box's
 * red marking as soon as the user edits it.
 */
using System;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using TrainBill.Models;
using TrainBill.ModelViews;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaktionslogik für Train_Add.xaml
    /// </summary>
    public partial class Train_Add : UserControl
    {
        public Train_Add()
        {
            InitializeComponent();
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            ClearInputMask();
        }

        /// <summary>
        /// Resets both text and background, using the same AliceBlue that the TextChanged handlers
        /// restore after an error.
        /// </summary>
        private void ClearInputMask()
        {
            txtZugbezeichnung.Text = string.Empty;
            txtAnzahlSchlafplaetzeErsteKlasse.Text = string.Empty;
            txtAnzahlSchlafplaetzeZweiteKlasse.Text = string.Empty;
            txtAnzahlSitzeErsteKlasse.Text = string.Empty;
            txtAnzahlSitzeZweiteKlasse.Text = string.Empty;
            txtZugbezeichnung.Background = Brushes.AliceBlue;
            txtAnzahlSchlafplaetzeErsteKlasse.Background = Brushes.AliceBlue;
            txtAnzahlSchlafplaetzeZweiteKlasse.Background = Brushes.AliceBlue;
            txtAnzahlSitzeErsteKlasse.Background = Brushes.AliceBlue;
            txtAnzahlSitzeZweiteKlasse.Background = Brushes.AliceBlue;
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Starts as true, and every failing branch sets it to false, so only a pass through
            // all five checks leaves it true.
            bool check = true; //check if user input is valid
            ZugModel tmpZug;

            // The checks are nested in the order designation, seats 1st class, seats 2nd class,
            // berths 1st class, berths 2nd class. Only the first failing field is marked; with an
            // empty designation and a bad seat count, only the designation turns red.
            if (txtZugbezeichnung.Text.Length > 0)
            {

                if (txtAnzahlSitzeErsteKlasse.Text.Length > 0 && Utilities.IsPositiveInt(txtAnzahlSitzeErsteKlasse.Text))
                {
                    if (txtAnzahlSitzeZweiteKlasse.Text.Length > 0 && Utilities.IsPositiveInt(txtAnzahlSitzeZweiteKlasse.Text))
                    {
                        if (txtAnzahlSchlafplaetzeErsteKlasse.Text.Length > 0 && Utilities.IsPositiveInt(txtAnzahlSchlafplaetzeErsteKlasse.Text))
                        {
                            if (txtAnzahlSchlafplaetzeZweiteKlasse.Text.Length > 0 && Utilities.IsPositiveInt(txtAnzahlSchlafplaetzeZweiteKlasse.Text))
                            {
                                check = true;
                            }
                            else
                            {

                                txtAnzahlSchlafplaetzeZweiteKlasse.Background = Brushes.Red;
                                MessageBox.Show("Die Eingabe im Feld 'Anzahl Schlafplätze 2. Klasse' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                                check = false;
                            }

                        }
                        else
                        {

                            txtAnzahlSchlafplaetzeErsteKlasse.Background = Brushes.Red;
                            MessageBox.Show("Die Eingabe im Feld 'Anzahl Schlafplätze 1. Klasse' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                            check = false;
                        }

                    }
                    else
                    {

                        txtAnzahlSitzeZweiteKlasse.Background = Brushes.Red;
                        MessageBox.Show("Die Eingabe im Feld 'Anzahl Sitzplätze 2. Klasse' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        check = false;
                    }
                }

                else
                {

                    txtAnzahlSitzeErsteKlasse.Background = Brushes.Red;
                    MessageBox.Show("Die Eingabe im Feld 'Anzahl Sitzplätze 1. Klasse' ist fehlerhaft!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                    check = false;
                }
            }
            else
            {
                txtZugbezeichnung.Background = Brushes.Red;
                MessageBox.Show("Bitte geben Sie die Bezeichnung des Zuges ein!", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                check = false;
            }

            if (check == true)
            {
                // Uses an exact, case-sensitive string.Equals, so "IC" and "ic" count as different
                // designations.
                tmpZug = ZugModelView.ZugList.FirstOrDefault(x => x.Bezeichnung.Equals(txtZugbezeichnung.Text));

                //Zug bereits vorhanden?
                if (tmpZug != null)
                {

                    // The train is added only on Yes. On No nothing is added, but the mask is
                    // still cleared below.
                    if (MessageBoxResult.Yes == MessageBox.Show("Es wurde ein Zug mit der selben Bezeichnung gefunden:\n" + tmpZug.Bezeichnung + "\nSoll der Zug trotzdem hinzugefügt werden?", "Hinweis...", MessageBoxButton.YesNo, MessageBoxImage.Asterisk))
                    {

                        AddTrain();
                    }
                }

                else
                {
                    AddTrain();
                }

                // Runs after any valid input, whether the train was added or declined. Invalid
                // input keeps its text so the user can correct it.
                ClearInputMask();
            }
        }

        private void AddTrain()
        {
            // e and f hold the berths of 1st and 2nd class, and s and t hold the seats of 1st and
            // 2nd class. The zero start values are overwritten straight away.
            int e, f, s, t;
            e = f = s = t = 0;

            // Convert.ToInt32 throws on text that is not a valid Int32, so these conversions rely
            // on btnAdd_Click having checked each field first.
            e = Convert.ToInt32(txtAnzahlSchlafplaetzeErsteKlasse.Text);
            f = Convert.ToInt32(txtAnzahlSchlafplaetzeZweiteKlasse.Text);
            s = Convert.ToInt32(txtAnzahlSitzeErsteKlasse.Text);
            t = Convert.ToInt32(txtAnzahlSitzeZweiteKlasse.Text);

            // The counts are passed in the order s, e, t, f, which is seats 1st, berths 1st, seats
            // 2nd, berths 2nd, and not the order they were converted in.
            ZugModelView.ZugList.Add(new ZugModel(generateTrainNumber(), txtZugbezeichnung.Text, s, e, t, f)); 
            // The static delegate is set by the Train_Table constructor. If no Train_Table has
            // been created yet it is null and this call throws.
            Train_Table.UpdateDatagrid();
            MessageBox.Show("Der Zug wurde erfolgreich hinzugefügt!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Draws a random non-negative int from a new Random and recurses while any train in
        /// ZugList already has that number. There is no limit on retries.
        /// </summary>
        private int generateTrainNumber()
        {

            int ZugNr = 0;
            Random rnd = new Random();
            ZugNr = rnd.Next();

            if (ZugModelView.ZugList.FirstOrDefault(x => x.ZugNr == ZugNr) != null)
            {
                ZugNr = generateTrainNumber();
            }
            return ZugNr;
        }

        /// <summary>
        /// Each TextChanged handler resets only its own box, so other boxes marked red stay red
        /// until they are edited or cleared.
        /// </summary>
        private void txtZugbezeichnung_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtZugbezeichnung.Background = Brushes.AliceBlue;
        }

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
    }
}
