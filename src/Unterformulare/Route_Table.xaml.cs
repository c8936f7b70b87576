/*
 * Code-behind for a user control that shows the shared route list in a grid. Each new instance
 * stores its refresh method in a static callback, so the most recently created control is the one
 * refreshed. A refresh rebinds the grid, invokes MainWindow.RefreshCBOs, then copies all five
 * model lists into a Project and passes it to CryptoSerialize with MainWindow.path.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using TrainBill.ModelViews;
using TrainBill.Models;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaktionslogik für Route_Table.xaml
    /// </summary>
    
    public partial class Route_Table : UserControl
    {
        static UpdateDelegate updateDatagrid;
        public Route_Table()
        {
            InitializeComponent();
            // This overwrites any earlier instance's callback.
            updateDatagrid = new UpdateDelegate(RefreshUserControl);
            this.streckenTable.ItemsSource = TrainBill.ModelViews.StreckenModelView.StreckenList;
            this.streckenTable.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
        }
        public static UpdateDelegate UpdateDatagrid
        {
            get { return updateDatagrid; }
            set { updateDatagrid = value; }
        }
        public void RefreshUserControl()
        {
            // Clearing first makes the grid re-read the list, because assigning the same List
            // instance again changes nothing.
            this.streckenTable.ItemsSource = null;
            this.streckenTable.ItemsSource = StreckenModelView.StreckenList;

            MainWindow.RefreshCBOs.Invoke();
            // ToList copies each list, so the Project holds snapshots.
            List<KundeModel> Kundenliste = KundenModelView.KundenList.ToList();
            List<FahrplanModel> FahrplanList = FahrplanModelView.FahrplanList.ToList();
            List<ZugModel> ZugList = ZugModelView.ZugList.ToList();
            List<StreckenModel> StreckenList = StreckenModelView.StreckenList.ToList();
            List<FluentTest.TicketModel> TicketList = TicketModelView.TicketList.ToList();
            Project projekt = new Project(Kundenliste, FahrplanList, ZugList, StreckenList, TicketList);
            GenericCryptoClass gcC = new GenericCryptoClass();
            gcC.CryptoSerialize<Project>(MainWindow.path, projekt);
        }
    }
}
