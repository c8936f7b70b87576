using System.Windows;

namespace FluentTest
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Hooked to the Startup event in App.xaml, which runs before the StartupUri window is
        /// shown.
        /// </summary>
        private void OnApplicationStartup(object sender, StartupEventArgs e)
        {
            
        }
    }
}
