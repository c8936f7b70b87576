/*
 * Grid view of the timetable list. Its refresh rebinds the grid, refreshes the main window combo
 * boxes and passes a Project built from copies of all five model lists to CryptoSerialize with
 * MainWindow.path.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaction logic for TimeTable_Table.xaml
    /// </summary>
    public partial class TimeTable_Table : UserControl
    {
        private static UpdateDelegate updateDatagrid;

        public static UpdateDelegate UpdateDatagrid
        {
            get { return updateDatagrid; }
            set { updateDatagrid = value; }
        }
        public TimeTable_Table()
        {
            InitializeComponent();
            // Each new instance overwrites the static delegate, so UpdateDatagrid always refreshes
            // the most recently constructed table.
            updateDatagrid = new UpdateDelegate(RefreshUserControl);

            timeTableTable.ItemsSource = ModelViews.FahrplanModelView.FahrplanList;
            timeTableTable.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
        }
        public void RefreshUserControl()
        {
            // Setting ItemsSource to null first forces the grid to rebuild its rows, because
            // assigning the same list reference again would not.
            timeTableTable.ItemsSource = null;
            timeTableTable.ItemsSource = ModelViews.FahrplanModelView.FahrplanList;
            MainWindow.RefreshCBOs();

            // ToList copies each list, so later adds or removes on the shared lists do not change
            // the lists held by the Project.
            var kundenlist = ModelViews.KundenModelView.KundenList.ToList();
            var fahrplanlist = ModelViews.FahrplanModelView.FahrplanList.ToList();
            var zuglist = ModelViews.ZugModelView.ZugList.ToList();
            var streckenlist = ModelViews.StreckenModelView.StreckenList.ToList();
            var ticketlist = ModelViews.TicketModelView.TicketList.ToList();
            TrainBill.Project project = new TrainBill.Project(kundenlist, fahrplanlist, zuglist, streckenlist, ticketlist);
            TrainBill.GenericCryptoClass genericCryptoClass = new TrainBill.GenericCryptoClass();
            genericCryptoClass.CryptoSerialize(MainWindow.path, project);
        }
    }
}
