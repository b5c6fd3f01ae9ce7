using System;
using System.Windows;
using Microsoft.Win32;

namespace ClickityClick
{
    public partial class App : Application
    {
        /// <summary>
        /// Opens the EULA screen (Window1) instead of MainWindow until Window1 has written EULAPassed = 1.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Northwind Works\\ClickityClick");
            if (rk == null || !1.Equals(rk.GetValue("EULAPassed")))
            {
                StartupUri = new Uri("Window1.xaml", UriKind.Relative);
            }
        }
    }
}
