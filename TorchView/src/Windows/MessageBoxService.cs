/*
 * Shows a modal MessageBox window filled from the arguments and returns its Result; the overload
 * without an owner passes the window given to the constructor.
 */
using System.Windows;

namespace TorchView.Windows
{
    public sealed class MessageBoxService : IMessageBoxService
    {
        public MessageBoxService(Window mainWindow)
        {
            DefaultOwner = mainWindow;
        }

        /// <summary>
        /// Owner used by the overload that takes no window; it is set once, in the constructor.
        /// </summary>
        public Window DefaultOwner { get; private set; }

        public MessageBoxResult Show(
            string messageBoxText = ""
            , string caption = ""
            , MessageBoxButton button = MessageBoxButton.OK
            , MessageBoxImage icon = MessageBoxImage.None
            , MessageBoxResult defaultResult = MessageBoxResult.None)
        {
            return Show(DefaultOwner, messageBoxText, caption, button, icon, defaultResult);
        }

        public MessageBoxResult Show(
            Window owner
            , string messageBoxText = ""
            , string caption = ""
            , MessageBoxButton button = MessageBoxButton.OK
            , MessageBoxImage icon = MessageBoxImage.None
            , MessageBoxResult defaultResult = MessageBoxResult.None)
        {
            var messageBox = new MessageBox();

            messageBox.Owner = owner;
            messageBox.Message = messageBoxText;
            messageBox.Title = caption;
            messageBox.Buttons = button;
            messageBox.Image = icon;
            messageBox.Result = defaultResult;

            // ShowDialog blocks until the box closes. Result was preset to defaultResult, so that
            // value comes back unless the dialog changes it.
            messageBox.ShowDialog();

            return messageBox.Result;
        }
    }
}
