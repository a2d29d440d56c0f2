using System.Windows;
using System.Windows.Input;
using TorchView.Composition;
using TorchView.Windows;

namespace TorchView.FileStore {
    /// <summary>
    /// Stub interface for the comment viewmodel interface
    /// </summary>
    public interface IEditCommentViewModel {
        /// <summary>
        /// Get the view of this model.
        /// </summary>
        IDialogView<IEditCommentViewModel> View { get; }
        /// <summary>
        /// Get the cancel command.
        /// </summary>
        ICommand CancelCommand { get; }
        /// <summary>
        /// Get the OK command.
        /// </summary>
        ICommand OKCommand { get; }
        /// <summary>
        /// Get and set the current comment.
        /// </summary>
        string Comment { get; set; }
    }
	
	/// <summary>
	/// The viewmodel for editing the comment.
	/// </summary>
	public sealed class EditCommentViewModel : DependencyObject, IEditCommentViewModel {
		
		/// <summary>The comment dependency property.</summary>
        public static readonly DependencyProperty CommentProperty = DependencyProperty.Register(
            "Comment", typeof(string), typeof(EditCommentViewModel), new UIPropertyMetadata(string.Empty)
        );

		/// <summary>
		/// Set once in the constructor. The commands below call into this view to close the dialog.
		/// </summary>
		public IDialogView<IEditCommentViewModel> View { get; private set; } 

        public EditCommentViewModel(IDialogView<IEditCommentViewModel> view) {
            View = view;
            // The view sets its DataContext when its model is assigned, so the dialog binds to
            // this instance.
            view.Model = this;
            // Cancel sets DialogResult to false before closing, so ShowDialog on the view returns
            // false.
            CancelCommand = new DirectCommand(delegate(object o) {
                View.DialogResult = false;
                View.Close();
            });
            // OK returns true from ShowDialog. The caller reads Comment afterwards, and it
            // defaults to an empty string unless a value has been set.
            OKCommand = new DirectCommand(delegate(object o) {
                View.DialogResult = true;
                View.Close();
            });
		}
	

		/// <summary>
		/// Get or set the comment string.
		/// </summary>
		public string Comment {
			// The stored value is always a string or null because the property is registered with
			// typeof(string).
			get { return (string)GetValue(CommentProperty); }
			set { SetValue(CommentProperty, value); }
		}

        /// <summary>
        /// Get the cancel command.
        /// </summary>
        public ICommand CancelCommand { get; private set; }
        /// <summary>
        /// Get the OK command.
        /// </summary>
        public ICommand OKCommand { get; private set; }
	}
}
