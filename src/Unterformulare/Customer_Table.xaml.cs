/*
 * Shows the shared customer list in a grid and exposes a static refresh delegate. A refresh
 * rebinds the grid, refreshes the main window's combo boxes and writes all five shared lists as
 * one Project to MainWindow.path.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using TrainBill.Models;
using TrainBill.ModelViews;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Linq;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaction logic for Customer_Table.xaml
    /// </summary>
    public partial class Customer_Table : UserControl
    {
        public Customer_Table()
        {
            InitializeComponent();

            // Each new instance overwrites the static delegate, so UpdateDatagrid refreshes the
            // most recently constructed control.
            updateDatagrid = new UpdateDelegate(this.RefreshUserControl);
            kundenTable.ItemsSource = KundenModelView.KundenList;
            kundenTable.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
        }
        private static UpdateDelegate updateDatagrid;
        public static UpdateDelegate UpdateDatagrid
        {
            get { return updateDatagrid; }
            set { updateDatagrid = value; }
        }
        #region public void RefreshUserControl()
        // UserControl neu laden...
        public void RefreshUserControl()
        {
            // List<T> raises no change notifications, so the source is set to null first to make
            // the grid rebuild its rows from the same list.
            kundenTable.ItemsSource = null;
            kundenTable.ItemsSource = KundenModelView.KundenList;
            // aktualisiert die anderen Comboboxen im Hauptfenster
            MainWindow.RefreshCBOs.Invoke();
            // serialisieren und speichern
            List<KundeModel> kunden = KundenModelView.KundenList.ToList();
            List<FahrplanModel> fahrplan = FahrplanModelView.FahrplanList.ToList();
            List<ZugModel> zuege = ZugModelView.ZugList.ToList();
            List<StreckenModel> strecken = StreckenModelView.StreckenList.ToList();
            List<FluentTest.TicketModel> tickets = TicketModelView.TicketList.ToList();
            // ToList takes a snapshot of each shared list; this method always saves customers,
            // timetable, trains, routes and tickets together, whichever of them was edited.
            Project pro = new Project(kunden, fahrplan, zuege, strecken, tickets);
            GenericCryptoClass crypto = new GenericCryptoClass();
            crypto.CryptoSerialize(MainWindow.path, pro);
        }
        #endregion
    }
}
