/*
 * A WPF user control for one game file's view model. Setting Model also assigns it as DataContext,
 * so the XAML bindings always follow the most recently assigned model.
 */
using System.Windows;
using System.Windows.Controls;
using TorchView.Store;

namespace TorchView.FileStore
{
    public partial class GameFileView : UserControl, IGameFileView
    {
        private IGameFileViewModel _Model;

        public GameFileView()
        {
            InitializeComponent();
        }

        public IGameFileViewModel Model
        {
            get { return _Model; }
            set
            {
                _Model = value;
                DataContext = value;
            }
        }

    }
}
