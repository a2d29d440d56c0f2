using System.Windows;
using System.Windows.Threading;
using TorchView.Diagnostics;

namespace TorchView
{
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            new MainWindow().Show();
        }

        /// <summary>
        /// Shows an unhandled error of the UI thread in the exception dialog and keeps the program
        /// running.
        /// </summary>
        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            var dialog = new ExceptionDialog();
            dialog.Owner = MainWindow;
            dialog.Error = e.Exception.ToString();
            dialog.ShowDialog();
            e.Handled = true;
        }
    }
}
