/*
 * Runs the main ribbon window. Its ribbon buttons toggle one of many stacked panels at a time, and
 * stPannel1 shows when none is selected. On load it asks Project.openProject for stored data,
 * moves its five lists into the static ModelView lists, refreshes each table's grid and binds the
 * sub-forms' combo boxes through FillAllCBOs, which the constructor also publishes as the static
 * RefreshCBOs delegate. On unload and on close, the current lists are copied into a Project and
 * written to path, and close then ends the process. Import and export move the same five lists
 * through a .tb file the user picks, and the theme buttons swap the application's merged resource
 * dictionary.
 */
using Fluent;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using TrainBill.Models;
using TrainBill.ModelViews;
using TrainBill.Unterformulare;

namespace TrainBill
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        /// <summary>
        /// Full path under the user's roaming ApplicationData folder, built once when the class is
        /// first used; window_Unloaded and window_Closed both serialize to it.
        /// </summary>
        public static string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).ToString()+"\\TrainBill\\data.tb";

        /// <summary>
        /// Backing store for TST, with TstEnum.Elemen1 as its default until something sets the
        /// property.
        /// </summary>
        public static readonly DependencyProperty TSTProperty =
            DependencyProperty.Register("TST", typeof(TstEnum), typeof(MainWindow),
            new UIPropertyMetadata(TstEnum.Elemen1));

        /// <summary>
        /// Static, so it holds whichever window's FillAllCBOs was assigned last; a second
        /// MainWindow made by OnMenuItemClick replaces the first one's target.
        /// </summary>
        static RefreshDelegate _refreshCBOs;
        public static RefreshDelegate RefreshCBOs
        {
            get { return _refreshCBOs; }
            set { _refreshCBOs = value; }
        }
        /// <summary>
        /// Builds the ribbon from XAML first, because every later line touches named elements or
        /// properties that InitializeComponent creates.
        /// </summary>
        public MainWindow()
        {
            
            InitializeComponent();
            
            // Published so code outside this instance can call MainWindow.RefreshCBOs() to rebind
            // every combo box after the lists change; FillAllCBOs needs no arguments, so the
            // delegate takes none.
            RefreshCBOs = new RefreshDelegate(FillAllCBOs);

            WindowState = WindowState.Maximized;

            // A press of Help on any Fluent screen tip is routed to OnScreenTipHelpPressed.
            ScreenTip.HelpPressed += OnScreenTipHelpPressed;

            // With both DataContexts set to this window, bindings can reach FontsData,
            // ThemeColors, TstArr and TST.
            ribbon.DataContext = this;
            this.DataContext = this;
        }
        /// <summary>
        /// Read-only exposure of the data array for binding; callers get the array itself, not a
        /// copy.
        /// </summary>
        public String[] FontsData { get { return data; } }

        /// <summary>
        /// CLR wrapper over TSTProperty; going through GetValue/SetValue lets bindings and styles
        /// take part in the value.
        /// </summary>
        public TstEnum TST
        {
            get { return (TstEnum)GetValue(TSTProperty); }
            set { SetValue(TSTProperty, value); }
        }
        #region Ribbon Demo

        public  Color[] ThemeColors { get { return themeColors; } }

        /// <summary>
        /// A fresh Array of every TstEnum value on each read, in declaration order, for binding a
        /// list of choices.
        /// </summary>
        public Array   TstArr      { get { return Enum.GetValues(typeof(TstEnum)); } }

        string[] data =
        {
        "Tahoma", "Segoe UI", "Arial", "Courier New", "Symbol"
        };
        private Color[] themeColors =
    {
    Colors.Red, Colors.Green,Colors.Blue, Colors.White, Colors.Black, Colors.Purple
    };


        //###########Custom Commands##########
        public static RoutedCommand CustomRoutedCommand = new RoutedCommand("lala", typeof(MainWindow));
        /// <summary>
        /// Read-only access to the static new1 command, created once when the class is first used.
        /// </summary>
        public static RoutedCommand New1 { get { return new1; } }

        private static RoutedCommand new1 = new RoutedCommand("New1", typeof(MainWindow));

        /// <summary>
        /// Walks up the visual tree one parent at a time until it meets an AdornerDecorator, then
        /// returns the adorner layer of that decorator's first visual child. The element must sit
        /// below an AdornerDecorator; otherwise GetParent eventually returns null and the cast or
        /// the next call fails.
        /// </summary>
        private static AdornerLayer GetAdornerLayer(UIElement element)
        {
            UIElement e = element;
            do
            {
                e = (UIElement)VisualTreeHelper.GetParent(e);
            }
            while (!(e is AdornerDecorator));

            return AdornerLayer.GetAdornerLayer((Visual)VisualTreeHelper.GetChild(e, 0));
        }

        /// <summary>
        /// HelpTopic must be a string, or the cast throws. Process.Start hands it to the shell,
        /// which opens a file or web address in its associated program.
        /// </summary>
        private void OnScreenTipHelpPressed(object sender, ScreenTipHelpEventArgs e)
        {
            Process.Start((string)e.HelpTopic);
        }

        /// <summary>
        /// Opens a non-modal window holding a combo box with the choices "0" to "10". Owner ties it
        /// to this window, so it stays in front and is minimized and closed with it.
        /// </summary>
        private void OnLauncherButtonClick(object sender, RoutedEventArgs e)
        {
            var presenter = new Window();
            var combo = new System.Windows.Controls.ComboBox();
            combo.ItemsSource = (new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            presenter.Content = combo;
            presenter.Owner = this;
            presenter.Show();
        }

        //---------------------------------------------------------
        // Buttons
        //---------------------------------------------------------
        private void OnBtnClick(object sender, RoutedEventArgs e)
        {
            // Marking the event handled stops it from bubbling up to ancestor elements' handlers.
            e.Handled = true;
        }

        private void OnMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void OnTestClick(object sender, RoutedEventArgs e)
        {
        }

        private void OnSomeClick(object sender, RoutedEventArgs e)
        {
        }

        private void ExecutedCustomCommand(object sender, ExecutedRoutedEventArgs e)
        {
        }
        /// <summary>
        /// Starts as true, so CanExecuteCustomCommand enables the command while this field stays
        /// true.
        /// </summary>
        bool canEx = true;
        private void CanExecuteCustomCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.canEx;
        }

        private void OnSomeTestClick(object sender, RoutedEventArgs e)
        {
            // Walks the ribbon's logical tree and then builds a TreeViewItem copy of it, starting
            // with no parent item.
            CheckLogicalTree(ribbon);
            BuildLogicalTree(ribbon, null);
        }

        /// <summary>
        /// Depth-first recursion over the logical children. Only DependencyObject children are
        /// followed, so plain content such as strings is skipped.
        /// </summary>
        private void CheckLogicalTree(DependencyObject root)
        {
            IEnumerable enm = LogicalTreeHelper.GetChildren(root);
            foreach (object child in enm)
            {
                if (child is DependencyObject)
                {
                    DependencyObject parent = LogicalTreeHelper.GetParent((DependencyObject)child);
                    CheckLogicalTree((DependencyObject)child);
                }
            }
        }

        /// <summary>
        /// Makes one TreeViewItem per logical node and adds it under item, or under nothing when
        /// item is null, as for the top call. Tag keeps the node so OnTreeDoubleClick can get back
        /// to it.
        /// </summary>
        private void BuildLogicalTree(DependencyObject root, TreeViewItem item)
        {
            TreeViewItem currentItem = new TreeViewItem();
            // For example, a root whose ToString() is "Fluent.Ribbon" and whose Name is "ribbon"
            // gets the header "[Fluent.Ribbon]ribbon"; a node that is not a FrameworkElement gets
            // an empty name after the brackets.
            currentItem.Header = string.Format("[{0}]{1}", root.ToString(),
                root is FrameworkElement ? ((FrameworkElement)root).Name : "");
            currentItem.Tag = root;
            if (item != null)
            {
                item.Items.Add(currentItem);
            }

            IEnumerable enm = LogicalTreeHelper.GetChildren(root);
            foreach (object child in enm)
            {
                if (child is DependencyObject)
                {
                    BuildLogicalTree((DependencyObject)child, currentItem);
                }
            }
        }

        private void OnSplitClick(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Split Clicked!!!");
        }

        // stellt die gewünschte Spalte dar und ändert alle anderen in ihren unsichtbaren Zustand.
        #region Show&Hide
        private void ShowSecondWindow(object sender, RoutedEventArgs e) 
        {
            // Toggle pattern shared by every Show method. If this panel is already visible,
            // everything is hidden and unchecked and the start panel stPannel1 returns. Otherwise
            // everything is hidden and unchecked, then only this button is checked and only this
            // panel shown. For example, clicking btnCustomerTable twice shows the customer table,
            // then the start panel with no button checked.
            if (stPannelCustomerTable.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                // Checked after setAllButtonsUnchecked, because calling them in the other order
                // would clear this check again.
                btnCustomerTable.IsChecked = true;
                // The start page was already hidden by setAllHidden, so this assignment does
                // not change the outcome.
                stPannel1.Visibility = Visibility.Hidden;
                stPannelCustomerTable.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same toggle for stPannelCustomerAdd and btnCustomerAdd.
        /// </summary>
        private void ShowCustomerAdd(object sender, RoutedEventArgs e)
        {
            if (stPannelCustomerAdd.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnCustomerAdd.IsChecked = true;
                stPannel1.Visibility = Visibility.Hidden;
                stPannelCustomerAdd.Visibility = Visibility.Visible;
            }
        }



        /// <summary>
        /// Same toggle for stPannelCustomerDelete, driven by btnCustomerDelete.
        /// </summary>
        private void ShowCustomerDelete(object sender, RoutedEventArgs e)
        {
            if (stPannelCustomerDelete.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnCustomerDelete.IsChecked = true;
                stPannel1.Visibility = Visibility.Hidden;
                stPannelCustomerDelete.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same toggle for stPannelCustomerEdit with btnCustomerEdit.
        /// </summary>
        private void ShowCustomerEdit(object sender, RoutedEventArgs e)
        {
            if (stPannelCustomerEdit.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnCustomerEdit.IsChecked = true;
                stPannel1.Visibility = Visibility.Hidden;
                stPannelCustomerEdit.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same toggle for stPannelTrainAdd. setAllHidden has already hidden stPannel1, so unlike
        /// the customer methods it needs no separate line here.
        /// </summary>
        private void ShowTrainAdd(object sender, RoutedEventArgs e)
        {
            if (stPannelTrainAdd.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnTrainAdd.IsChecked = true;
                stPannelTrainAdd.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same toggle for stPannelTrainDelete with btnTrainDelete.
        /// </summary>
        private void ShowTrainDelete(object sender, RoutedEventArgs e)
        {
            if (stPannelTrainDelete.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnTrainDelete.IsChecked = true;
                stPannelTrainDelete.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same toggle for stPannelTrainEdit with btnTrainEdit.
        /// </summary>
        private void ShowTrainEdit(object sender, RoutedEventArgs e)
        {
            if (stPannelTrainEdit.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnTrainEdit.IsChecked = true;
                stPannelTrainEdit.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Toggles stPannelTrainTable; its button is named btnTrainList rather than after the
        /// panel.
        /// </summary>
        private void ShowTrainTable(object sender, RoutedEventArgs e)
        {
            if (stPannelTrainTable.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnTrainList.IsChecked = true;
                stPannelTrainTable.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same toggle for stPannelRouteAdd with btnRouteAdd.
        /// </summary>
        private void ShowRouteAdd(object sender, RoutedEventArgs e)
        {
            if (stPannelRouteAdd.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnRouteAdd.IsChecked = true;
                stPannelRouteAdd.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same toggle for stPannelRouteDelete with btnRouteDelete.
        /// </summary>
        private void ShowRouteDelete(object sender, RoutedEventArgs e)
        {
            if (stPannelRouteDelete.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnRouteDelete.IsChecked = true;
                stPannelRouteDelete.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same toggle for stPannelRouteEdit with btnRouteEdit.
        /// </summary>
        private void ShowRouteEdit(object sender, RoutedEventArgs e)
        {
            if (stPannelRouteEdit.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnRouteEdit.IsChecked = true;
                stPannelRouteEdit.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Toggles stPannelRouteTable, whose button is btnRouteList.
        /// </summary>
        private void ShowRouteTable(object sender, RoutedEventArgs e)
        {
            if (stPannelRouteTable.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnRouteList.IsChecked = true;
                stPannelRouteTable.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same toggle for stPannelTimeTableAdd with btnTimeTableAdd.
        /// </summary>
        private void ShowTimeTableAdd(object sender, RoutedEventArgs e)
        {
            if (stPannelTimeTableAdd.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnTimeTableAdd.IsChecked = true;
                stPannelTimeTableAdd.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same toggle for stPannelTimeTableEdit with btnTimeTableEdit.
        /// </summary>
        private void ShowTimeTableEdit(object sender, RoutedEventArgs e)
        {
            if (stPannelTimeTableEdit.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnTimeTableEdit.IsChecked = true;
                stPannelTimeTableEdit.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same toggle for stPannelTimeTableDelete with btnTimeTableDelete.
        /// </summary>
        private void ShowTimeTableDelete(object sender, RoutedEventArgs e)
        {
            if (stPannelTimeTableDelete.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnTimeTableDelete.IsChecked = true;
                stPannelTimeTableDelete.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Toggles stPannelTimeTableTable, whose button is btnTimeTableList.
        /// </summary>
        private void ShowTimeTableTable(object sender, RoutedEventArgs e)
        {
            if (stPannelTimeTableTable.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnTimeTableList.IsChecked = true;
                stPannelTimeTableTable.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Toggles stPannelTicketAdd, whose button is btnTicketBook.
        /// </summary>
        private void ShowTicketAdd(object sender, RoutedEventArgs e)
        {
            if (stPannelTicketAdd.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnTicketBook.IsChecked = true;
                stPannelTicketAdd.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Toggles stPannelTicketEdit in the same show-or-return-to-start way.
        /// </summary>
        private void ShowTicketEdit(object sender, RoutedEventArgs e)
        {
            if (stPannelTicketEdit.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannelTicketEdit.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Toggles stPannelTicketDelete, whose button is btnTicketDel.
        /// </summary>
        private void ShowTicketDelete(object sender, RoutedEventArgs e)
        {
            if (stPannelTicketDelete.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnTicketDel.IsChecked = true;
                stPannelTicketDelete.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Toggles stPannelTicketTable, whose button is btnTicketList.
        /// </summary>
        private void ShowTicketTable(object sender, RoutedEventArgs e)
        {
            if (stPannelTicketTable.Visibility == System.Windows.Visibility.Visible)
            {
                setAllHidden();
                setAllButtonsUnchecked();
                stPannel1.Visibility = Visibility.Visible;
            }
            else
            {
                setAllHidden();
                setAllButtonsUnchecked();
                btnTicketList.IsChecked = true;
                stPannelTicketTable.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Hides the start panel and all twenty other panels. A new panel added to the window must
        /// be listed here, or it stays visible next to the one being shown. Hidden, unlike
        /// Collapsed, keeps each panel's layout space reserved.
        /// </summary>
        private void setAllHidden()
        {
            // Show/Hide der Spalten
            stPannel1.Visibility = Visibility.Hidden;
            stPannelCustomerTable.Visibility = Visibility.Hidden;
            stPannelCustomerAdd.Visibility = Visibility.Hidden;
            stPannelCustomerDelete.Visibility = Visibility.Hidden;
            stPannelCustomerEdit.Visibility = Visibility.Hidden;
            stPannelTrainAdd.Visibility = Visibility.Hidden;
            stPannelTrainTable.Visibility = Visibility.Hidden;
            stPannelTrainDelete.Visibility = Visibility.Hidden;
            stPannelTrainEdit.Visibility = Visibility.Hidden;
            stPannelRouteAdd.Visibility = Visibility.Hidden;
            stPannelRouteDelete.Visibility = Visibility.Hidden;
            stPannelRouteEdit.Visibility = Visibility.Hidden;
            stPannelRouteTable.Visibility = Visibility.Hidden;
            stPannelTimeTableAdd.Visibility = Visibility.Hidden;
            stPannelTimeTableEdit.Visibility = Visibility.Hidden;
            stPannelTimeTableDelete.Visibility = Visibility.Hidden;
            stPannelTimeTableTable.Visibility = Visibility.Hidden;
            stPannelTicketAdd.Visibility = Visibility.Hidden;
            stPannelTicketDelete.Visibility = Visibility.Hidden;
            stPannelTicketEdit.Visibility = Visibility.Hidden;
            stPannelTicketTable.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Clears the toggle state of every ribbon button listed, so at most the one checked
        /// afterwards appears pressed.
        /// </summary>
        private void setAllButtonsUnchecked()
        {
            btnCustomerAdd.IsChecked = false;
            btnCustomerEdit.IsChecked = false;
            btnCustomerDelete.IsChecked = false;
            btnCustomerTable.IsChecked = false;
            //----------------Train
            btnTrainAdd.IsChecked = false;
            btnTrainEdit.IsChecked = false;
            btnTrainDelete.IsChecked = false;
            btnTrainList.IsChecked = false;
            //-----------------Route
            btnRouteAdd.IsChecked = false;
            btnRouteDelete.IsChecked = false;
            btnRouteEdit.IsChecked = false;
            btnRouteList.IsChecked = false;
            //-----------------Time Table
            btnTimeTableAdd.IsChecked = false;
            btnTimeTableEdit.IsChecked = false;
            btnTimeTableDelete.IsChecked = false;
            btnTimeTableList.IsChecked = false;
            //-----------------Ticket
            btnTicketBook.IsChecked = false;
            btnTicketDel.IsChecked = false;
            btnTicketList.IsChecked = false;
        }
        #endregion Show&Hide
        private void OnUnfreezeClick(object sender, RoutedEventArgs e)
        {
        }

        private void OnFreezeClick(object sender, RoutedEventArgs e)
        {
        }

        private void OnEnlargeClick(object sender, RoutedEventArgs e)
        {
        }

        private void OnReduceClick(object sender, RoutedEventArgs e)
        {
        }

        private void OnLauncherClick(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Launcher Click");
        }

        /// <summary>
        /// Each call creates a new FooCommand1 and adds its binding to this window's
        /// CommandBindings, so routed executions of the button's command reach that binding's
        /// handlers. Repeated calls keep adding bindings.
        /// </summary>
        public Fluent.Button CreateRibbonButton()
        {
            Fluent.Button Button = new Fluent.Button();

            var command = new FooCommand1();
            Button.Command = command.ItemCommand;
            Button.Header = "Foo";
            CommandBindings.Add(command.ItemCommandBinding);
            return (Button);
        }

        /// <summary>
        /// Close raises the window's Closed event, whose handler window_Closed saves the data and
        /// ends the process.
        /// </summary>
        private void OnExitClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The swap is queued at ApplicationIdle so it runs after pending input and rendering work.
        /// BeginInit/EndInit group the add and remove into one resource update.
        /// </summary>
        private void OnSilverClick(object sender, RoutedEventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(delegate()
            {
                Application.Current.Resources.BeginInit();
                Application.Current.Resources.MergedDictionaries.Add(
                    new ResourceDictionary() { Source = new Uri("pack://application:,,,/Fluent;component/Themes/Office2010/Silver.xaml") });
                // Removes whatever dictionary is first, so this relies on the current theme
                // sitting at index 0. For example, [Blue] becomes [Blue, Silver] after the add and
                // [Silver] after the removal.
                Application.Current.Resources.MergedDictionaries.RemoveAt(0);
                Application.Current.Resources.EndInit();
            }));
        }

        /// <summary>
        /// Same idle-time swap as OnSilverClick, loading the Black theme in place of index 0.
        /// </summary>
        private void OnBlackClick(object sender, RoutedEventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(delegate()
            {
                Application.Current.Resources.BeginInit();
                Application.Current.Resources.MergedDictionaries.Add(
                    new ResourceDictionary() { Source = new Uri("pack://application:,,,/Fluent;component/Themes/Office2010/Black.xaml") });
                Application.Current.Resources.MergedDictionaries.RemoveAt(0);
                Application.Current.Resources.EndInit();
            }));
        }

        /// <summary>
        /// Same idle-time swap as OnSilverClick, loading the Blue theme in place of index 0.
        /// </summary>
        private void OnBlueClick(object sender, RoutedEventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(delegate()
            {
                Application.Current.Resources.BeginInit();
                Application.Current.Resources.MergedDictionaries.Add(
                    new ResourceDictionary() { Source = new Uri("pack://application:,,,/Fluent;component/Themes/Office2010/Blue.xaml") });
                Application.Current.Resources.MergedDictionaries.RemoveAt(0);
                Application.Current.Resources.EndInit();
            }));
        }

        private void OnFormatPainterClick(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("FP");
        }

        private void OnHelpClick(object sender, RoutedEventArgs e)
        {
        }

        private void OnSpinnerValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e)
        {
        }

        /// <summary>
        /// Opens a second full MainWindow owned by this one. Its own Loaded handler runs and it
        /// replaces the RefreshCBOs target; closing it runs its window_Closed, which ends the whole
        /// process.
        /// </summary>
        private void OnMenuItemClick(object sender, RoutedEventArgs e)
        {
            MainWindow w = new MainWindow();
            w.Owner = this;
            w.Show();
        }

        /// <summary>
        /// sender must be a TreeView. SelectedItem is null when nothing is selected or the item is
        /// not a TreeViewItem, and in both cases the handler returns.
        /// </summary>
        private void OnTreeDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TreeViewItem item = (sender as TreeView).SelectedItem as TreeViewItem;
            if (item == null) return;
            BuildBackLogicalTree(item.Tag as DependencyObject);
        }

        /// <summary>
        /// Recurses through logical parents until LogicalTreeHelper.GetParent returns null at the
        /// top; recursion depth equals the node's depth.
        /// </summary>
        private void BuildBackLogicalTree(DependencyObject root)
        {
            if (root == null) return;
            DependencyObject parent = LogicalTreeHelper.GetParent(root);
            BuildBackLogicalTree(parent);
        }

        #endregion Freeze/Unfreeze/Enlarge/Reduce

        

        private void New_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            //Pseudocommand
            MessageBox.Show("Executed");
        }

        /// <summary>
        /// Always enables the command bound to New_Executed.
        /// </summary>
        private void New_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// ToList copies each static list into a new List, so the Project holds the current items
        /// even if the lists change later; the item objects are shared. Each list must be non-null,
        /// since ToList throws on a null source.
        /// </summary>
        private void window_Unloaded(object sender, RoutedEventArgs e)
        {
            List<KundeModel> kundenListe =  KundenModelView.KundenList.ToList();
            List<FahrplanModel> fahrplanListe = FahrplanModelView.FahrplanList.ToList();
            List<ZugModel> zugListe = ZugModelView.ZugList.ToList();
            List<StreckenModel> streckenListe = StreckenModelView.StreckenList.ToList();
            List<FluentTest.TicketModel> ticketListe = TicketModelView.TicketList.ToList();

            Project AkutellesProject = new Project(kundenListe, fahrplanListe, zugListe, streckenListe, ticketListe);
            GenericCryptoClass crypto = new GenericCryptoClass();
            // The snapshot is written to path through GenericCryptoClass, then saveProject is
            // called on the same Project.
            crypto.CryptoSerialize<Project>(path, AkutellesProject);

            AkutellesProject.saveProject();
        }

        /// <summary>
        /// Same snapshot and serialization to path as window_Unloaded, without saveProject.
        /// </summary>
        private void window_Closed(object sender, EventArgs e)
        { 
            List<KundeModel> kundenListe =  KundenModelView.KundenList.ToList();
            List<FahrplanModel> fahrplanListe = FahrplanModelView.FahrplanList.ToList();
            List<ZugModel> zugListe = ZugModelView.ZugList.ToList();
            List<StreckenModel> streckenListe = StreckenModelView.StreckenList.ToList();
            List<FluentTest.TicketModel> ticketListe = TicketModelView.TicketList.ToList();

            Project AkutellesProject = new Project(kundenListe, fahrplanListe, zugListe, streckenListe, ticketListe);
            GenericCryptoClass crypto = new GenericCryptoClass();
            crypto.CryptoSerialize<Project>(path, AkutellesProject);
            // Ends the process with exit code 0 at once, which also ends any other open windows
            // such as those from OnMenuItemClick.
            Environment.Exit(0);
        }
        /// <summary>
        /// Any exception from opening the data or refreshing the grids is caught, shown in an error
        /// box and followed by a combo rebind, so the window still opens with the current lists.
        /// </summary>
        private void window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Project prj = new Project();
                // openProject returns a Project or null; on null, the static lists stay as they
                // were.
                prj = prj.openProject();
                if (prj != null)
                { 
                    // The lists are replaced before the grids refresh, so each UpdateDatagrid
                    // reads the loaded data.
                    KundenModelView.KundenList = prj.KundenListe;
                    StreckenModelView.StreckenList = prj.StreckenListe;
                    ZugModelView.ZugList = prj.ZugListe;
                    TicketModelView.TicketList = prj.TicketListe;
                    FahrplanModelView.FahrplanList = prj.FahrplanListe;

                    Customer_Table.UpdateDatagrid();
                    Train_Table.UpdateDatagrid();
                    Route_Table.UpdateDatagrid();
                    TimeTable_Table.UpdateDatagrid();
                    Ticket_Table.UpdateDatagrid();
                }
                // Runs whether or not data was loaded, so the combo boxes are bound to the current
                // lists. After an exception the catch below binds them.
                FillAllCBOs();
            }
            catch (Exception ex)
            {
                // Shows ex.Message under a fixed text in an error box with an OK button.
                MessageBox.Show("Die Daten konnten nicht geladen werden!\n" + ex.Message, "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                FillAllCBOs();
            }
            
        }

       /// <summary>
       /// Binds every sub-form combo box to the current static lists. Several boxes share one list,
       /// for example both cbxKunde boxes and both ticket customer boxes show
       /// KundenModelView.KundenList.
       /// </summary>
       private void FillAllCBOs() {

           // All sources are cleared first, because assigning the same collection instance to
           // ItemsSource again is not a change and would leave the boxes showing stale items; the
           // null step forces each box to rebuild.
           customer_Delete.cbxKunde.ItemsSource = null;
           customer_Edit.cbxKunde.ItemsSource = null;
           train_Edit.cboTrain.ItemsSource = null;
           train_Delete.cboTrain.ItemsSource = null;
           route_Edit.comboBox1.ItemsSource = null;
           route_Delete.comboBox1.ItemsSource = null;
           timeTable_Add.cboStrecke.ItemsSource = null;
           timeTable_Add.cboZug.ItemsSource = null;
           timeTable_Delete.cboStrecke.ItemsSource = null;
           timeTable_Delete.cboZug.ItemsSource = null;
           timeTable_Delete.cboTimeTableDelete.ItemsSource = null;
           timeTable_Edit.cboStrecke.ItemsSource = null;
           timeTable_Edit.cboZug.ItemsSource = null;
           timeTable_Edit.cboTimeTableEdit.ItemsSource = null;
           timeTable_Edit.cboEditStrecke.ItemsSource = null;
           timeTable_Edit.cboEditZug.ItemsSource = null;
           ticket_Add.cboTicketCustomer.ItemsSource = null;
           ticket_Add.cboTicketTimeTable.ItemsSource = null;
           ticket_Delete.cboTicketCustomer.ItemsSource = null;
           ticket_Delete.cboTicket.ItemsSource = null;


           // Rebinds in the same order as the clearing above, reading the static properties now,
           // so lists replaced by load or import are picked up.
           customer_Delete.cbxKunde.ItemsSource = KundenModelView.KundenList;
           customer_Edit.cbxKunde.ItemsSource = KundenModelView.KundenList;
           train_Edit.cboTrain.ItemsSource = ZugModelView.ZugList;
           train_Delete.cboTrain.ItemsSource = ZugModelView.ZugList;
           route_Edit.comboBox1.ItemsSource = StreckenModelView.StreckenList;
           route_Delete.comboBox1.ItemsSource = StreckenModelView.StreckenList;
           timeTable_Add.cboStrecke.ItemsSource = StreckenModelView.StreckenList;
           timeTable_Add.cboZug.ItemsSource = ZugModelView.ZugList;
           timeTable_Delete.cboStrecke.ItemsSource = StreckenModelView.StreckenList;
           timeTable_Delete.cboZug.ItemsSource = ZugModelView.ZugList;
           timeTable_Delete.cboTimeTableDelete.ItemsSource = FahrplanModelView.FahrplanList;
           timeTable_Edit.cboStrecke.ItemsSource = StreckenModelView.StreckenList;
           timeTable_Edit.cboZug.ItemsSource = ZugModelView.ZugList;
           timeTable_Edit.cboTimeTableEdit.ItemsSource = FahrplanModelView.FahrplanList;
           timeTable_Edit.cboEditStrecke.ItemsSource = StreckenModelView.StreckenList;
           timeTable_Edit.cboEditZug.ItemsSource = ZugModelView.ZugList;
           ticket_Add.cboTicketCustomer.ItemsSource = KundenModelView.KundenList;
           ticket_Add.cboTicketTimeTable.ItemsSource = FahrplanModelView.FahrplanList;
           ticket_Delete.cboTicketCustomer.ItemsSource = KundenModelView.KundenList;
        }
       /// <summary>
       /// Ends the process with exit code 0 at once, without going through Close as OnExitClick
       /// does.
       /// </summary>
       private void Button_Click(object sender, RoutedEventArgs e)
       {
           Environment.Exit(0);
           
       }

       /// <summary>
       /// The filter limits the dialog to .tb files, the same extension as path. The result of
       /// ShowDialog is ignored, and the import only goes ahead when a file name was chosen.
       /// </summary>
       private void btnImport(object sender, RoutedEventArgs e)
       {
           OpenFileDialog openFileDialog = new OpenFileDialog();
           openFileDialog.Filter = "TrainBill-Datei|*.tb";
           openFileDialog.Title = "Daten importieren";
           openFileDialog.ShowDialog();
           if (openFileDialog.FileName != "")
           {
               Project prj = new Project();
               // importProject returns a Project or null; on null, the current lists are kept and
               // only the combo boxes are rebound.
               prj = prj.importProject(openFileDialog.FileName);
               if (prj != null) { 
                KundenModelView.KundenList = prj.KundenListe;
                StreckenModelView.StreckenList = prj.StreckenListe;
                ZugModelView.ZugList = prj.ZugListe;
                TicketModelView.TicketList = prj.TicketListe;
                FahrplanModelView.FahrplanList = prj.FahrplanListe;

                Customer_Table.UpdateDatagrid();
                Train_Table.UpdateDatagrid();
                Route_Table.UpdateDatagrid();
                TimeTable_Table.UpdateDatagrid();
                Ticket_Table.UpdateDatagrid();
               }
               // Runs after a file was chosen, whether or not the import returned data, so the
               // combo boxes follow the static lists.
               FillAllCBOs();
           }
       }


        /// <summary>
        /// Takes the same five-list snapshot as window_Unloaded, but only when a file name was
        /// chosen in the save dialog.
        /// </summary>
        private void btnExport(object sender, RoutedEventArgs e)
       {
           SaveFileDialog saveFileDialog = new SaveFileDialog();
           saveFileDialog.Filter = "TrainBill-Datei|*.tb";
           saveFileDialog.Title = "Daten exportieren";
           saveFileDialog.ShowDialog();
           if (saveFileDialog.FileName != "")
           {
               List<KundeModel> kundenListe = KundenModelView.KundenList.ToList();
               List<FahrplanModel> fahrplanListe = FahrplanModelView.FahrplanList.ToList();
               List<ZugModel> zugListe = ZugModelView.ZugList.ToList();
               List<StreckenModel> streckenListe = StreckenModelView.StreckenList.ToList();
               List<FluentTest.TicketModel> ticketListe = TicketModelView.TicketList.ToList();

               Project AkutellesProject = new Project(kundenListe, fahrplanListe, zugListe, streckenListe, ticketListe);

               // Writing goes through exportProject on the snapshot rather than through
               // GenericCryptoClass as the unload and close handlers do.
               AkutellesProject.exportProject(saveFileDialog.FileName);
           }
       }
    }
}
