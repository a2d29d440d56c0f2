using System.Collections.Generic;
using System.IO;
using System.Linq;
using TorchView.Composition;
using TorchView.Game;
using TorchView.Store;
using Microsoft.Practices.Unity;
using System.Windows.Data;

namespace TorchView.FileStore {
#pragma warning disable 0693
	
	
	/// <summary>
	/// Interface for the file store view model.
	/// </summary>
	public interface IFileStoreViewModel {
		/// <summary>
		/// Get the list of known filenames.
		/// </summary>
		/// <remarks>
		/// This is a list of all file names currently in the save game directory,
		/// plus file names that were stored in the file store, but don't exist locally.
		/// </remarks>
		ListCollectionView Files { get; }
		/// <summary>
		/// Get the view of this view model.
		/// </summary>
		IView<IFileStoreViewModel> View { get; }
	}
#pragma warning restore 0693
	
	/// <summary>
	/// The view model of the file store.
	/// </summary>
	public sealed class FileStoreViewModel : IFileStoreViewModel {
		
		/// <summary>
		/// Get the remote file store.
		/// </summary>
        public IFileStore FileStore { get; private set; }

        /// <summary>
        /// Get the view of this view model
        /// </summary>
        public IView<IFileStoreViewModel> View { get; private set; }

        /// <summary>
        /// Get the list of known files.
        /// </summary>
        public ListCollectionView Files { get; private set; }

        public FileStoreViewModel(IFileStore fileStore, IView<IFileStoreViewModel> view, IUnityContainer container) {
            View = view;
            // The view gets its model before the file list is built, so its bindings see this
            // instance from the start.
            view.Model = this;

            FileStore = fileStore;
            // Union and the HashSet make a name found both on disk and in the store appear once.
            // For example, disk {a, b} and store {b, c} give {a, b, c}. The set does not keep any
            // particular order.
            HashSet<string> files = new HashSet<string>(
                Directory.GetFiles(SaveGame.TorchlightSaveDirectory)
                .Union(from k in fileStore select k.Key)
             );

            // Each name resolves its own IGameFileViewModel through the container, with the name
            // passed as the "filename" constructor argument. That type is registered without a
            // lifetime manager, so every name gets a new instance.
            Files = new ListCollectionView(
                (
                    from f in files
                    select container.Resolve<IGameFileViewModel>(new ParameterOverride("filename", f))
                ).ToList()
            );
        }
	}
}
