using System.Windows;

namespace TorchView.FileStore {
    
    
    /// <summary>
    /// Interaction logic for EditCommentView
    /// </summary>
    public partial class EditCommentView : Window, TorchView.Composition.IDialogView<IEditCommentViewModel> {
        
        private TorchView.Windows.WindowService _WindowService;
        
        private IEditCommentViewModel _Model;

        /// <summary>
        /// Get and set the view model.
        /// </summary>
        /// <value>The model.</value>
        /// <remarks>
        /// Setting the model also assigns the data context
        /// </remarks>
        public IEditCommentViewModel Model {
            get {
                return this._Model;
            }
            set {
                this._Model = value;
                // Assigning the DataContext here lets XAML bindings resolve against whichever
                // model is set, including null, which clears them.
                this.DataContext = value;
            }
        }
        
        public EditCommentView() {
            this.InitializeComponent();
            // Created only after InitializeComponent, so the window's content already exists when
            // the service receives the window.
            this._WindowService = new TorchView.Windows.WindowService(this);
        }
    }
}
