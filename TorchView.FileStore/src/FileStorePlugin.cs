/*
 * Exported through MEF as a shell plugin; the shell is imported. The first MainView read builds a
 * Unity container, and the view of the resolved file store view model is handed back as the
 * plugin's main view.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Unity;
using TorchView.Extensibility;
using System.Windows;
using TorchView.Composition;
using TorchView.Game;
using TorchView.Store;
using TorchView.Windows;

namespace TorchView.FileStore {
    /// <summary>
    /// Torchview plugin for the file store.
    /// </summary>
    [Export(typeof(IShellPlugin))]
    public sealed class FileStorePlugin : IShellPlugin {
        private IUnityContainer _Container;
        [Import(typeof(ITorchViewShell))]
        public ITorchViewShell Shell { get; set; }

        private void EnsureInitialized() {
            // A non-null container means registration already ran, so it runs once.
            if (_Container != null) return;
            // Prefers a child of the shell's global container, falling back to a standalone
            // container when no shell or global container exists.
            _Container = Shell == null || Shell.GlobalContainer == null ?
                new UnityContainer() :
                Shell.GlobalContainer.CreateChildContainer();


            _Container.RegisterInstance<IFileStore>(LocalFileStore.Default, new ContainerControlledLifetimeManager());

            // Container-controlled lifetime makes repeated MainView reads return the same view
            // model and view.
            _Container.RegisterType<IView<IFileStoreViewModel>, FileStoreView>(new ContainerControlledLifetimeManager());
            _Container.RegisterType<IFileStoreViewModel, FileStoreViewModel>(new ContainerControlledLifetimeManager());

            // These pairs stay transient, so FileStoreViewModel gets a fresh game file view model
            // per filename.
            _Container.RegisterType<IDialogView<IEditCommentViewModel>, EditCommentView>();
            _Container.RegisterType<IEditCommentViewModel, EditCommentViewModel>();

            _Container.RegisterType<IGameFileView, GameFileView>();
            _Container.RegisterType<IGameFileViewModel, GameFileViewModel>();
        }


        public string Name { get { return "File Store"; } }
        public object MainView {
            get {
                EnsureInitialized();
                return _Container.Resolve<IFileStoreViewModel>().View;
            }
        }
    }
}
