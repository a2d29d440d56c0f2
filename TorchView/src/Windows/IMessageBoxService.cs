/*
 * Shows a message box and returns the chosen result. Every argument except owner has a default, so
 * a call can give just the text.
 */
using System.Windows;

namespace TorchView.Windows
{
    public interface IMessageBoxService
    {
        MessageBoxResult Show(
            string messageBoxText = ""
            , string caption = ""
            , MessageBoxButton button = MessageBoxButton.OK
            , MessageBoxImage icon = MessageBoxImage.None
            , MessageBoxResult defaultResult = MessageBoxResult.None);

        /// <summary>
        /// This overload also names the window that owns the box.
        /// </summary>
        MessageBoxResult Show(
            Window owner
            , string messageBoxText = ""
            , string caption = ""
            , MessageBoxButton button = MessageBoxButton.OK
            , MessageBoxImage icon = MessageBoxImage.None
            , MessageBoxResult defaultResult = MessageBoxResult.None);
    }
}
