using System.Collections.Generic;
using System.Linq;

namespace TorchView.Store {
    /// <summary>
    /// Keeps stored versions of files; enumerates them grouped by the stored file's full path.
    /// </summary>
    public interface IFileStore : IEnumerable<IGrouping<string, FileBackup>> {
        /// <summary>
        /// Get the stored versions of a file.
        /// </summary>
        IEnumerable<FileBackup> Get(string filename);
        /// <summary>
        /// Copy the file in as its next version.
        /// </summary>
        void Store(string filename, string comment);
        void UpdateComments(FileBackup backup, string comments);
        void Delete(FileBackup backup);
        /// <summary>
        /// Write the content of a stored version to filename.
        /// </summary>
        void Download(FileBackup backup, string filename);
    }
}
