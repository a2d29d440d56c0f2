using System.Windows;

namespace TorchView.Windows
{
    /// <summary>
    /// The viewer's own message box; MessageBoxService fills it and reads Result once it closes.
    /// </summary>
    public partial class MessageBox : Window
    {
        private MessageBoxButton _Buttons;
        private MessageBoxImage _Image;

        public MessageBox()
        {
            InitializeComponent();
        }

        public string Message
        {
            get { return MessageText.Text; }
            set { MessageText.Text = value; }
        }

        /// <summary>
        /// Shows only the buttons that the value names.
        /// </summary>
        public MessageBoxButton Buttons
        {
            get { return _Buttons; }
            set
            {
                _Buttons = value;
                OKButton.Visibility = Shown(value == MessageBoxButton.OK || value == MessageBoxButton.OKCancel);
                YesButton.Visibility = NoButton.Visibility = Shown(value == MessageBoxButton.YesNo || value == MessageBoxButton.YesNoCancel);
                CancelButton.Visibility = Shown(value == MessageBoxButton.OKCancel || value == MessageBoxButton.YesNoCancel);
            }
        }

        public MessageBoxImage Image
        {
            get { return _Image; }
            set
            {
                _Image = value;
                ImageText.Text = value == MessageBoxImage.None ? string.Empty : value.ToString();
            }
        }

        /// <summary>
        /// Set by the clicked button; closing the window any other way keeps the preset value.
        /// </summary>
        public MessageBoxResult Result { get; set; }

        private static Visibility Shown(bool shown)
        {
            return shown ? Visibility.Visible : Visibility.Collapsed;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Result = (MessageBoxResult)((FrameworkElement)sender).Tag;
            Close();
        }
    }
}
