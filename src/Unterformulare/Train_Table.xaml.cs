/*
 * Shows ZugModelView.ZugList in a data grid and publishes RefreshUserControl through a static
 * delegate, so other forms such as Train_Add can trigger a refresh. A refresh rebinds the grid and
 * refreshes MainWindow's combo boxes. It then snapshots all five model-view lists into a Project
 * and writes it encrypted to MainWindow.path.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;

using TrainBill.Models;
using TrainBill.ModelViews;
using System.Xml.Serialization;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaktionslogik für Train_Table.xaml
    /// </summary>
    public partial class Train_Table : UserControl
    {
        /// <summary>
        /// Static, so the most recently constructed Train_Table wins. Earlier instances are no
        /// longer reached through UpdateDatagrid.
        /// </summary>
        private static UpdateDelegate updateDatagrid;
        public static UpdateDelegate UpdateDatagrid
        {
            get { return updateDatagrid; }
            set { updateDatagrid = value; }
        }

        public Train_Table()
        {
            InitializeComponent();
            UpdateDatagrid = new UpdateDelegate(RefreshUserControl);

            zugTable.ItemsSource = ZugModelView.ZugList;
            zugTable.HorizontalAlignment = HorizontalAlignment.Center;
        }

        public void RefreshUserControl()
        {
            // List<T> raises no change notifications, so clearing ItemsSource before assigning the
            // same list again makes the grid rebuild and show the newly added trains.
            zugTable.ItemsSource = null;
            zugTable.ItemsSource = ZugModelView.ZugList;

            MainWindow.RefreshCBOs();

            // ToList copies each list, so the saved project is a snapshot taken at this moment.
            List<KundeModel> kundenListe = KundenModelView.KundenList.ToList<KundeModel>();
            List<FahrplanModel> fahrplanListe = FahrplanModelView.FahrplanList.ToList<FahrplanModel>();
            List<ZugModel> zugListe = ZugModelView.ZugList.ToList<ZugModel>();
            List<StreckenModel> streckenListe = StreckenModelView.StreckenList.ToList<StreckenModel>();
            List<FluentTest.TicketModel> ticketListe = TicketModelView.TicketList.ToList<FluentTest.TicketModel>();

            Project pr = new Project(kundenListe, fahrplanListe, zugListe, streckenListe, ticketListe);

            //save all
            GenericCryptoClass cr = new GenericCryptoClass();
            // Every refresh rewrites the whole project file. It does not go through
            // Project.saveProject but writes to the same MainWindow.path.
            cr.CryptoSerialize<Project>(MainWindow.path, pr);
        }
    }
}
