/*
 * A WPF user control that finds trains in the shared ZugModelView.ZugList and deletes the one the
 * user picks. A search uses the filled-in text fields as filters and loads the matches into
 * cboTrain. Deletion then removes the list entry whose ZugNr equals the combo's selected value and
 * refreshes the Train_Table datagrid, so a search has to come before a delete. A red background
 * marks a rejected train number. Editing a field or clearing the form sets the background back to
 * AliceBlue.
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
    /// Interaktionslogik für Train_Delete.xaml
    /// </summary>
    public partial class Train_Delete : UserControl
    {
        public Train_Delete()
        {
            InitializeComponent();
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            ClearInputMask();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // The search runs only when the train number is empty or accepted by
            // Utilities.IsPositiveInt, so the conversion in the filter below always sees an
            // acceptable or empty value.
            if (Utilities.IsPositiveInt(txtZugnummer.Text)|| txtZugnummer.Text.Equals(string.Empty))
            {
                // Each field works as a filter only when it is filled; an empty field matches
                // every train. Seat and berth counts are compared as text through ToString with
                // case-sensitive Equals. For example, "05" does not match a count of 5, and "ice"
                // does not match a Bezeichnung of "ICE". With only Bezeichnung set to "ICE", the
                // result is every train named exactly "ICE".
                List<ZugModel> nList = ZugModelView.ZugList.FindAll(x => (x.ZugNr == Utilities.TryToConvertToInt(txtZugnummer.Text) || txtZugnummer.Text.Equals(string.Empty)) &&
                                                                         (x.Bezeichnung.Equals(txtZugbezeichnung.Text) || txtZugbezeichnung.Text.Equals(string.Empty)) &&
                                                                         (x.AnzahlErsteKlasseSitze.ToString().Equals(txtAnzahlSitzeErsteKlasse.Text) || txtAnzahlSitzeErsteKlasse.Text.Equals(string.Empty)) &&
                                                                         (x.AnzahlZweiteKlasseSitzplaetze.ToString().Equals(txtAnzahlSitzeZweiteKlasse.Text) || txtAnzahlSitzeZweiteKlasse.Text.Equals(string.Empty)) &&
                                                                         (x.AnzahlErsteKlasseSchlafplaetze.ToString().Equals(txtAnzahlSchlafplaetzeErsteKlasse.Text) || txtAnzahlSchlafplaetzeErsteKlasse.Text.Equals(string.Empty))&&
                                                                         (x.AnzahlZweiteKlasseSchlafplaetze.ToString().Equals(txtAnzahlSchlafplaetzeZweiteKlasse.Text) || txtAnzahlSchlafplaetzeZweiteKlasse.Text.Equals(string.Empty)));

                // The old results are cleared first, so a search with no hits leaves the combo
                // empty instead of showing earlier matches.
                cboTrain.ItemsSource = null;

                if (nList != null && nList.Count > 0)
                {
                    cboTrain.ItemsSource = nList;
                }
                else
                {
                    MessageBox.Show("Es wurde kein Eintrag gefunden!", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            else
            {
                MessageBox.Show("Die Zugnummer hat nicht das korrekte Format! Sie besteht nur aus Zahlen.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
                // The red background stays until the field's TextChanged handler or ClearInputMask
                // resets it.
                txtZugnummer.Background = Brushes.Red;
            }

        }

        private void btnDeleteTrain_Click(object sender, RoutedEventArgs e)
        {
            // SelectedValue is null until a search has filled the combo and the user has picked an
            // entry.
            if (cboTrain.SelectedValue != null)
            {
                    for (int i = 0; i < ZugModelView.ZugList.Count; i++)
                    {
                        // SelectedValue is converted with Convert.ToInt32, so the combo's value
                        // must be convertible to a train number.
                        if (ZugModelView.ZugList[i].ZugNr == Convert.ToInt32(cboTrain.SelectedValue))
                        {
                            ZugModelView.ZugList.RemoveAt(i);
                            MessageBox.Show("Der ausgewählte Zug wurde erfolgreich gelöscht.", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Information);

                            // The datagrid is refreshed after the shared list changes, so the
                            // table no longer shows the removed train.
                            Train_Table.UpdateDatagrid();
                        }
                    }
            }
            else
            {
                MessageBox.Show("Bitte suchen Sie nach einem Zug\nund wählen Sie Ihn in der Liste aus!\nDann kann dieser gelöscht werden.", "Hinweis", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// The form returns to its starting state: every field is emptied and every background is
        /// set back to AliceBlue.
        /// </summary>
        private void ClearInputMask()
        {
            txtZugnummer.Text = string.Empty;
            txtZugbezeichnung.Text = string.Empty;
            txtAnzahlSchlafplaetzeErsteKlasse.Text = string.Empty;
            txtAnzahlSchlafplaetzeZweiteKlasse.Text = string.Empty;
            txtAnzahlSitzeErsteKlasse.Text = string.Empty;
            txtAnzahlSitzeZweiteKlasse.Text = string.Empty;

            txtZugnummer.Background = Brushes.AliceBlue;
            txtZugbezeichnung.Background = Brushes.AliceBlue;
            txtAnzahlSchlafplaetzeErsteKlasse.Background = Brushes.AliceBlue;
            txtAnzahlSchlafplaetzeZweiteKlasse.Background = Brushes.AliceBlue;
            txtAnzahlSitzeErsteKlasse.Background = Brushes.AliceBlue;
            txtAnzahlSitzeZweiteKlasse.Background = Brushes.AliceBlue;
        }

        /// <summary>
        /// These TextChanged handlers each clear the error colouring on their own field as soon as
        /// the user edits it.
        /// </summary>
        private void txtZugnummer_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtZugnummer.Background = Brushes.AliceBlue;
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

        private void txtZugbezeichnung_TextChanged(object sender, TextChangedEventArgs e)
        {
            txtZugbezeichnung.Background = Brushes.AliceBlue;
        }
    }
}
