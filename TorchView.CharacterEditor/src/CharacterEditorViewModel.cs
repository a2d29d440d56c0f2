using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Data;
using TorchView.CharacterEditor.Services;
using TorchView.Composition;
using System.Windows.Input;
using TorchView.Windows;
using TorchView.Game;
using Microsoft.Win32;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace TorchView.CharacterEditor {
	public sealed class CharacterEditorViewModel : INotifyPropertyChanged, ICharacterEditorViewModel {
		private ListCollectionView _GamesView;
		private IGamesProvider _GamesProvider;
		private IGameExporter _GameExporter;
		private IMessageBoxService _MessageBoxService;

		/// <summary>
		/// Initializes a new CharacterEditorViewModel instance.
		/// </summary>
		/// <param name="gamesProvider">The games provider used to
		/// fetch the list of games. (Via dependency injection)</param>
		public CharacterEditorViewModel(IView<ICharacterEditorViewModel> view, IGamesProvider gamesProvider, IGameExporter gameExporter, IMessageBoxService messageBoxService) {
			this.View = view;
			// Games must implement IList for the view to wrap it; otherwise the cast gives null.
			this._GamesView = new ListCollectionView(gamesProvider.Games as System.Collections.IList);
			this._GamesProvider = gamesProvider;
			this._GameExporter = gameExporter;
			this._MessageBoxService = messageBoxService;

			ExportSavedGameCommand = new DirectCommand(ExportGameFile);
			ReloadGamesCommand = new DirectCommand(ReloadGames);

			//Link it together.
			this.View.Model = this;
		}

		/// <summary>
		/// Opens up a save dialog to allow the user to save off
		/// the file.
		/// </summary>
		/// <param name="parameter"></param>
		private void ExportGameFile(object parameter) {
			// Captured on the UI thread so the completion notice can be shown there from the
			// background continuation.
			var mainDispatcher = Dispatcher.CurrentDispatcher;
			// CurrentItem follows the selection in the bound list; with nothing selected, no
			// export happens.
			var savedGame = this._GamesView.CurrentItem as SaveGame;
			if(savedGame == null)
				return;
			var dialog = new SaveFileDialog();
			dialog.DefaultExt = "xml"; // Default file extension
			dialog.Filter = "*.xml|*.xml"; // Filter files by extension
			dialog.FileName = savedGame.MainCharacter.Name + ".xml";
			dialog.Title = "Export Save Game";

			// Show save file dialog box
			Nullable<bool> result = dialog.ShowDialog();

			// Process save file dialog box results
			if(result == true) {
				// Export runs off the UI thread. The notice tells whether Export completed or threw.
				Task.Factory.StartNew(() => this._GameExporter.Export(savedGame, dialog.FileName))
					.ContinueWith(t => mainDispatcher.BeginInvoke(new Action(() => {
						if(t.IsFaulted)
							this._MessageBoxService.Show(t.Exception.InnerException.Message, "Export Failed", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
						else
							this._MessageBoxService.Show("Save Game export completed.", "Export Completed", MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
					})));
			}
		}

		private void ReloadGames(object parameter) {
			this._GamesProvider.Reload();
			// A fresh view is built after Reload; raising Games makes bindings switch to it, which
			// resets the selection.
			this.SetGames(new ListCollectionView(this._GamesProvider.Games as System.Collections.IList));
		}

		/// <summary>
		/// Gets the collection of games in the application.
		/// </summary>
		public System.Collections.IEnumerable Games {
			get {
				return this._GamesView;
			}
		}

		/// <summary>
		/// Gets the registered view for this view model.
		/// </summary>
		public IView<ICharacterEditorViewModel> View {
			get;
			private set;
		}

		/// <summary>
		/// Gets the command to execute for exporting a saved game.
		/// </summary>
		public ICommand ExportSavedGameCommand {
			get;
			private set;
		}
 
		/// <summary>
		/// Gets the command to use to reload savegame files.
		/// </summary>
		public ICommand ReloadGamesCommand {
			get;
			private set;
		}

		/// <summary>
		/// The event raised when a property has changed on this instance.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Sets the games and ensures view connection.
		/// </summary>
		/// <param name="games"></param>
		private void SetGames(ListCollectionView games) {
			this._GamesView = games;
			this.OnPropertyChanged("Games");
		}

		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="property">The property that has changed.</param>
		private void OnPropertyChanged(string property) {
			// Copied locally so a handler removed between the check and the call cannot cause a
			// null invocation.
			var handler = this.PropertyChanged;
			if(handler != null) {
				handler(this, new PropertyChangedEventArgs(property));
			}
		}
	}
}
