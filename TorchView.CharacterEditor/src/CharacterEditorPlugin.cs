/*
 * Exports the character editor as a shell plug-in. On the first read of MainView it builds a Unity
 * container, registers the editor's services, and returns the View of the resolved editor view
 * model. That container is a child of the shell's global container when the shell and its
 * container were imported; otherwise it is a fresh one.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Unity;
using TorchView.CharacterEditor.Services;
using TorchView.Composition;
using TorchView.Extensibility;
using TorchView.Game;

namespace TorchView.CharacterEditor {
	/// <summary>
	/// Torchview plugin for the character editor.
	/// </summary>
	[Export(typeof(IShellPlugin))]
	public sealed class CharacterEditorPlugin : IShellPlugin {
		private IUnityContainer _Container;
		[Import(typeof(ITorchViewShell))]
		public ITorchViewShell Shell { get; set; }

		/// <summary>
		/// Runs its body once, because later calls find _Container set and return.
		/// </summary>
		private void EnsureInitialized() {
			if(_Container != null) return;
			// The shell's container provides IMessageBoxService.
			_Container = Shell == null || Shell.GlobalContainer == null ?
				new UnityContainer() :
				Shell.GlobalContainer.CreateChildContainer();

			// The games provider is built with the Torchlight save directory as its folder.
			_Container.RegisterType<IGamesProvider, GamesProvider>(new ContainerControlledLifetimeManager(), new InjectionConstructor(SaveGame.TorchlightSaveDirectory));
			_Container.RegisterType<IGameExporter, GameExporter>(new ContainerControlledLifetimeManager());
			_Container.RegisterType<IView<ICharacterEditorViewModel>, CharacterView>(new ContainerControlledLifetimeManager());
			// Each registration is container-controlled, so repeated reads of MainView resolve the
			// same view model instance.
			_Container.RegisterType<ICharacterEditorViewModel, CharacterEditorViewModel>(new ContainerControlledLifetimeManager());
		}

		public string Name { get { return "Character Editor"; } }
		public object MainView {
			get {
				EnsureInitialized();
				return _Container.Resolve<ICharacterEditorViewModel>().View;
			}
		}
	}
}
