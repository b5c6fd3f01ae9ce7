/*
 * Runs an agreement prompt that cannot be closed normally: ticking the checkbox enables the agree
 * button, which records acceptance under the current user's registry and relaunches the
 * executable, while cancel ends the process.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;

namespace ClickityClick
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cancelling every close leaves the two buttons, both of which kill the process, as the
        /// only ways out.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        { e.Cancel = true; }
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            Process.GetCurrentProcess().Kill();
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            agreeButton.IsEnabled = true;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            agreeButton.IsEnabled = false;
        }

        private async void agreeButton_Click(object sender, RoutedEventArgs e)
        {
            // CreateSubKey opens the key when it already exists, so agreeing again overwrites the
            // same value.
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Northwind Works\\ClickityClick");
            rk.SetValue("EULAPassed", 1);

            Process restartapp = new Process();
            restartapp.StartInfo.FileName = System.Windows.Forms.Application.ExecutablePath;

            this.Hide();
            // The new instance starts only after this window is hidden and a one-second pause.
            await Delay(1000);
            restartapp.Start();

            // Kill is used rather than Close because Window_Closing cancels every close.
            Process.GetCurrentProcess().Kill();
        }

        private async Task Delay(int milliseconds)
        {
            await Task.Delay(milliseconds);
        }
    }
}
