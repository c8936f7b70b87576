/*
 * Fluent ribbon tab that only loads its XAML-defined content.
 */
using Fluent;

namespace TrainBill
{
    public partial class TestRibbonTab : RibbonTabItem
    {
        public TestRibbonTab()
        {
            InitializeComponent();
        }
    }
}
