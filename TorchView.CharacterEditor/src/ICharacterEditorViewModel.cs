using System.Collections;
using System.Windows.Input;
using TorchView.Composition;

namespace TorchView.CharacterEditor {
	/// <summary>
	/// What CharacterView binds to, and the view the plug-in shows.
	/// </summary>
	public interface ICharacterEditorViewModel {
		IEnumerable Games { get; }

		ICommand ExportSavedGameCommand { get; }

		ICommand ReloadGamesCommand { get; }

		IView<ICharacterEditorViewModel> View { get; }
	}
}
