using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using TorchView.Composition;
using TorchView.Game;
using TorchView.Store;
using TorchView.Windows;

namespace TorchView.FileStore {
    /// <summary>
    /// Viewmodel interface for a GameFileViewModel.
    /// </summary>
    public interface IGameFileViewModel {
        /// <summary>
        /// Get the view.
        /// </summary>
        IGameFileView View { get; }
        /// <summary>
        /// Get the delete file  command.
        /// </summary>
        ICommand DeleteFileCommand { get; }
        /// <summary>
        /// Get the command to download a file.
        /// </summary>
        ICommand DownloadFileCommand { get; }
        /// <summary>
        /// Get the command to edit the comment.
        /// </summary>
        ICommand EditCommentCommand { get; }
        /// <summary>
        /// Get the store file command.
        /// </summary>
        ICommand StoreFileCommand { get; }
        /// <summary>
        /// Get the collection view of all available backups.
        /// </summary>
        CollectionView Files { get; }
        /// <summary>
        /// Get a value indicating whether the file exists locally or just remote.
        /// </summary>
        bool LocalExists { get; }
        /// <summary>
        /// Get the name of this game file.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Get and set the base filename.
        /// </summary>
        string Filename { get; set; }
    }
}
