/*
 * A WPF user control that shows an IFileStoreViewModel. Setting Model also makes that model the
 * DataContext, so the XAML bindings read from whichever model was assigned last.
 */
using System.Windows;
using System.Windows.Controls;

namespace TorchView.FileStore
{
    public partial class FileStoreView : UserControl, TorchView.Composition.IView<IFileStoreViewModel>
    {
        private IFileStoreViewModel _Model;

        public IFileStoreViewModel Model {
            get { return _Model; }
            set 
            {
                _Model = value;
                DataContext = value; 
            }
        }

        public FileStoreView()
        {
            InitializeComponent();
        }

        private void DataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
        }
    }
}
