/*
 * Code-behind for an edit user control whose constructor only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace TrainBill.Unterformulare
{
    /// <summary>
    /// Interaktionslogik für Ticket_Edit.xaml
    /// </summary>
    public partial class Ticket_Edit : UserControl
    {
        public Ticket_Edit()
        {
            InitializeComponent();
        }
    }
}
