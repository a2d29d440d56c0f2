/*
 * WPF window that shows error text through the Error dependency property, closes through
 * CancelCommand and opens clicked hyperlinks.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using TorchView.Windows;

namespace TorchView.Diagnostics
{
    public partial class ExceptionDialog : Window
    {
        public ExceptionDialog()
        {
            InitializeComponent();

            _WindowService = new WindowService(this);
            CancelCommand = new DirectCommand(p => Close());

            // Setting DataContext to the window itself lets the XAML bind directly to Error and
            // CancelCommand.
            DataContext = this;
        }

        private WindowService _WindowService;

        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// Registered with String.Empty as the default, so Error reads as an empty string, not
        /// null, until it is set.
        /// </summary>
        public static readonly DependencyProperty ErrorProperty = DependencyProperty.Register("Error" // Property Name
            , typeof(String) // Type
            , typeof(ExceptionDialog) // Owner
            , new UIPropertyMetadata(String.Empty));

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "No live Code")]
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Process.Start hands the link's absolute URI to the shell to open; marking the event
            // handled stops it from routing further.
            Process.Start(e.Uri.AbsoluteUri);
            e.Handled = true;
        }

        public String Error
        {
            get { return (String)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
        }
    }
}
