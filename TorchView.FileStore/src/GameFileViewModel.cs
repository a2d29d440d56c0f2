/*
 * Builds the view model for one local game file and the backups kept for it in a file store. The
 * constructor links itself to the view, checks whether the file exists on disk, creates four
 * commands and loads the backup list. Edit, delete and download act on the backup currently
 * selected in Files. Store and delete reload Files through OnGameFilesChanged, which also
 * re-queries the selection-based commands. Editing a comment only refreshes the existing view.
 * Dialogs and message boxes are resolved from the Unity container on each use.
 */
using Microsoft.Practices.Unity;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using TorchView.Store;
using TorchView.Windows;

namespace TorchView.FileStore
{
    public class GameFileViewModel : INotifyPropertyChanged, IGameFileViewModel
    {
        private IUnityContainer _Container;
        private IFileStore _FileStore;
        private string _Filename;
        /// <summary>
        /// Cached result of File.Exists for _Filename. Only the constructor and a completed
        /// download update it, and StoreFileCommand's can-execute reads it.
        /// </summary>
        private bool _LocalExists;
        private DirectCommand _StoreFileCommand;
        private DirectCommand _EditCommentCommand;
        private DirectCommand _DeleteFileCommand;
        private DirectCommand _DownloadFileCommand;
        
        public string Filename
        {
            get { return _Filename; }
            set { _Filename = value; }
        }
               
        public GameFileViewModel(string filename, IFileStore fileStore, IGameFileView view, IUnityContainer container)
        {
            _Container = container;
            View = view;
            // The view is given this model before Files is loaded, so its bindings first see a
            // null Files until the "Files" notification from the last constructor line.
            view.Model = this;
            _Filename = filename;
            _FileStore = fileStore;

            // For example, "saves\slot1.sav" gives "slot1.sav".
            Name = Path.GetFileName(filename);
            
            _LocalExists = File.Exists(_Filename);

            // Define commands
            _StoreFileCommand = new DirectCommand(ExecuteStoreFile, p => LocalExists);
            // Edit, delete and download share one predicate, so all three are enabled only while a
            // FileBackup is selected.
            _EditCommentCommand = new DirectCommand(ExecuteEditComment, GameFileSelected);
            _DeleteFileCommand = new DirectCommand(ExecuteDeleteFile, GameFileSelected);
            _DownloadFileCommand = new DirectCommand(ExecuteDownloadFile, GameFileSelected);

            // Must run after the commands are created, because it calls RequeryCanExecute on three
            // of them.
            OnGameFilesChanged();
        }

        private void ExecuteStoreFile(object parameter)
        {
            // The comment dialog is resolved with its Owner set to the main window.
            var viewModel = _Container.Resolve<IEditCommentViewModel>(new PropertyOverride("Owner", Application.Current.MainWindow));
            // ShowDialog returns a nullable bool, so only an explicit true stores the file; false
            // or null cancels.
            if (viewModel.View.ShowDialog() == true)
            {
                _FileStore.Store(_Filename, viewModel.Comment);
                OnGameFilesChanged();
            }
        }

        private void ExecuteEditComment(object parameter)
        {
            // The cast yields null when nothing is selected or the item is not a FileBackup, and
            // the command then does nothing.
            var g = Files.CurrentItem as FileBackup;
            if (g != null)
            {
                var viewModel = _Container.Resolve<IEditCommentViewModel>(new PropertyOverride("Owner", Application.Current.MainWindow));
                viewModel.Comment = g.Comments;
                if (viewModel.View.ShowDialog() == true)
                {
                    _FileStore.UpdateComments(g, viewModel.Comment);                    
                    // Keeps the same collection view rather than reloading it from the store.
                    Files.Refresh();
                }
            }
        }

        private void ExecuteDeleteFile(object parameter)
        {
            var g = Files.CurrentItem as FileBackup;
            if (g != null)
            {
                var messageBoxService = _Container.Resolve<IMessageBoxService>();
                
                // The default result is No, so any answer other than Yes leaves the backup
                // untouched.
                var result = messageBoxService.Show(
                    Application.Current.MainWindow, 
                    string.Format("Are you sure you want to delete verion {0} of file \"{1}\"?", g.Version, g.Filename),
                    "Confirm Delete", 
                    MessageBoxButton.YesNo, 
                    MessageBoxImage.Exclamation, 
                    MessageBoxResult.No);

                if (result == MessageBoxResult.Yes)
                {
                    _FileStore.Delete(g);
                    OnGameFilesChanged();
                }
            }
        }

        private void ExecuteDownloadFile(object parameter)
        {
            var g = Files.CurrentItem as FileBackup;
            if (g != null)
            {
                var messageBoxService = _Container.Resolve<IMessageBoxService>();

                var result = messageBoxService.Show(
                    Application.Current.MainWindow,
                    "This action will overwrite your current file.  All unstored progress will be lost.\n\n" +
                    "Are you sure you want to continue?",
                    "Confirm Download",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Exclamation,
                    MessageBoxResult.No);

                if (result == MessageBoxResult.Yes)
                {
                    // The backup is written to its own Filename. LocalExists is then rechecked
                    // against this view model's _Filename.
                    _FileStore.Download(g, g.Filename);
                    LocalExists = File.Exists(_Filename);

                    messageBoxService.Show(
                        Application.Current.MainWindow,
                        string.Format("{0} downloaded.", g.Filename),
                        "Download Complete",
                        MessageBoxButton.OK,
                        MessageBoxImage.Information,
                        MessageBoxResult.None);
                }
            }
        }

        private bool GameFileSelected(object parameter)
        {
            // Files is still null if a can-execute query arrives between command creation and the
            // first load.
            return (Files != null && Files.CurrentItem as FileBackup != null);
        }

        public IGameFileView View { get; private set; }

        public string Name { get; private set; }
        
        public bool LocalExists
        {
            get { return _LocalExists; }
            private set 
            {
                // Raises the notification only on a real change, so repeated identical assignments
                // stay silent.
                if (_LocalExists != value)
                {
                    _LocalExists = value;
                    OnPropertyChanged("LocalExists");
                }
            }
        }

        /// <summary>
        /// Replaced with a new view on each reload rather than modified in place, so bindings
        /// depend on the "Files" notification.
        /// </summary>
        public CollectionView Files { get; private set; }

        public ICommand StoreFileCommand { get { return _StoreFileCommand; } }
        public ICommand EditCommentCommand { get { return _EditCommentCommand; } }
        public ICommand DeleteFileCommand { get { return _DeleteFileCommand; } }
        public ICommand DownloadFileCommand { get { return _DownloadFileCommand; } }

        private void OnGameFilesChanged()
        {
            Files = new CollectionView(_FileStore.Get(_Filename));
            OnPropertyChanged("Files");
            // A new list can change whether a backup is selected, so the three selection-based
            // commands are re-queried. StoreFileCommand depends only on LocalExists and is left
            // alone.
            _DeleteFileCommand.RequeryCanExecute();
            _EditCommentCommand.RequeryCanExecute();
            _DownloadFileCommand.RequeryCanExecute();
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string property)
        {
            // With no subscribers, the event is null and the notification is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
