/*
 * Shows the shared ticket list in a data grid and publishes a static refresh delegate for other
 * controls to call after data changes. A refresh rebinds the grid, refreshes MainWindow's combo
 * boxes, then snapshots the five model lists into a Project and serializes it to MainWindow.path,
 * so every refresh also saves.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FluentTest;
using TrainBill.ModelViews;
using TrainBill.Models;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaction logic for Ticket_Table.xaml
    /// </summary>
    public partial class Ticket_Table : UserControl
    {
        /// <summary>
        /// Static, so it points at the most recently constructed Ticket_Table and stays null until
        /// one has been constructed.
        /// </summary>
        private static UpdateDelegate updateDatagrid;

        public static UpdateDelegate UpdateDatagrid { get => updateDatagrid; set => updateDatagrid = value; }

        public Ticket_Table()
        {
            InitializeComponent();

            UpdateDatagrid = RefreshUserControl;

            this.ticketTable.ItemsSource = TicketModelView.TicketList;

            this.ticketTable.HorizontalAlignment = HorizontalAlignment.Center;
        }

        public void RefreshUserControl()
        {
            // Setting ItemsSource to null first makes the grid re-read the list. Assigning the
            // same list instance again would leave the binding unchanged.
            this.ticketTable.ItemsSource = null;
            this.ticketTable.ItemsSource = TicketModelView.TicketList;

            MainWindow.RefreshCBOs();

            // ToList copies each list, so the Project holds snapshots taken at this moment.
            List < KundeModel > kunden = KundenModelView.KundenList.ToList();
            List < FahrplanModel > fahrplan = FahrplanModelView.FahrplanList.ToList();
            List < ZugModel > züge = ZugModelView.ZugList.ToList();
            List < StreckenModel > strecken = StreckenModelView.StreckenList.ToList();
            List < TicketModel > tickets = TicketModelView.TicketList.ToList();
            

            Project p = new Project(kunden, fahrplan, züge, strecken, tickets);
            GenericCryptoClass cc = new GenericCryptoClass();
            cc.CryptoSerialize<Project>(MainWindow.path, p);
        }
        
    }
    
}
