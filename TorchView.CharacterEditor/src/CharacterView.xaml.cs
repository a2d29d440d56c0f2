using System.Windows;
using System.Windows.Controls;

namespace TorchView.CharacterEditor {
	/// <summary>
	/// Interaction logic for CharacterView.xaml
	/// </summary>
	public partial class CharacterView : UserControl, TorchView.Composition.IView<ICharacterEditorViewModel> {
		private ICharacterEditorViewModel _Model;
		public ICharacterEditorViewModel Model {
			get {
				return this._Model;
			}
			set {
				this._Model = value;
				// Assigning the model as DataContext makes every XAML binding in this view resolve
				// against it.
				this.DataContext = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the CharacterView class.
		/// </summary>
		public CharacterView() {
			this.InitializeComponent();
		}
	}
}
