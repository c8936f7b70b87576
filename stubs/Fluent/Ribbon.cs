// Stand-in for the Fluent.Ribbon library, which the package registry does not serve: only the
// ribbon types that TrainBill uses, built on WPF's own controls, without themes.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Fluent
{
    public class RibbonWindow : Window
    {
    }

    /// <summary>
    /// Shows its tabs as a TabControl; the backstage set as Menu opens as the first tab "Datei".
    /// </summary>
    public class Ribbon : TabControl
    {
        private UIElement menu;

        public UIElement Menu
        {
            get { return menu; }
            set
            {
                menu = value;
                Items.Insert(0, new TabItem { Header = "Datei", Content = value });
            }
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // Starts on the first ribbon tab, not on the backstage.
            if (menu != null && Items.Count > 1)
                SelectedIndex = 1;
        }
    }

    public class RibbonTabItem : TabItem
    {
    }

    /// <summary>
    /// A group box whose buttons stand side by side.
    /// </summary>
    [ContentProperty("Items")]
    public class RibbonGroupBox : GroupBox
    {
        private readonly StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };

        public RibbonGroupBox()
        {
            Content = panel;
        }

        public UIElementCollection Items
        {
            get { return panel.Children; }
        }
    }

    public class Button : System.Windows.Controls.Button
    {
        public object Header
        {
            get { return Content; }
            set { Content = value; }
        }
    }

    public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton
    {
        public object Header
        {
            get { return Content; }
            set { Content = value; }
        }
    }

    public class Backstage : ContentControl
    {
    }

    /// <summary>
    /// Lists its buttons and tab items one below the other.
    /// </summary>
    public class BackstageTabControl : ItemsControl
    {
    }

    /// <summary>
    /// Opens its content below its header when clicked.
    /// </summary>
    public class BackstageTabItem : Expander
    {
    }

    public class ScreenTip : ToolTip
    {
        public static event EventHandler<ScreenTipHelpEventArgs> HelpPressed;
    }

    public class ScreenTipHelpEventArgs : EventArgs
    {
        public object HelpTopic { get; set; }
    }
}
