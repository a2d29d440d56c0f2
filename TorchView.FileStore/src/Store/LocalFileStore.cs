/*
 * Keeps numbered copies of files in one folder, with index.xml listing them. The index is loaded
 * when the store is created and rewritten after each change. Store copies a file in as its next
 * version, Delete removes one copy, and Download copies one back out. Enumeration groups the
 * versions by original path. Versions and comments live in the in-memory list, so they outlast the
 * object only through the saved index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace TorchView.Store {
    /// <summary>
    /// A file store over one folder: a copy of each version, and index.xml with the versions and
    /// their comments.
    /// </summary>
    public sealed class LocalFileStore : IFileStore {
        private static readonly XmlSerializer IndexSerializer = new XmlSerializer(typeof(List<FileBackup>));
        /// <summary>
        /// Created on the first read of Default and reused after that.
        /// </summary>
        private static LocalFileStore _Default;
        private readonly string _Folder;
        private readonly List<FileBackup> _Backups = new List<FileBackup>();

        public LocalFileStore(string folder) {
            _Folder = folder;
            // With no index file, the empty list from the field initializer is kept.
            if (File.Exists(IndexFilename)) {
                using (var stream = File.OpenRead(IndexFilename)) {
                    _Backups = (List<FileBackup>)IndexSerializer.Deserialize(stream);
                }
            }
        }

        /// <summary>
        /// Get the store in the user's application-data folder.
        /// </summary>
        public static LocalFileStore Default {
            get {
                return _Default ?? (_Default = new LocalFileStore(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TorchView", "FileStore")));
            }
        }

        private string IndexFilename {
            get { return Path.Combine(_Folder, "index.xml"); }
        }

        public IEnumerable<FileBackup> Get(string filename) {
            return _Backups.Where(b => b.Filename == filename).ToList();
        }

        public void Store(string filename, string comment) {
            // Worked example: a file with no versions gives DefaultIfEmpty 0, so 0 + 1 = 1;
            // versions 1 and 3 give 3 + 1 = 4.
            var backup = new FileBackup {
                Filename = filename,
                Version = Get(filename).Select(b => b.Version).DefaultIfEmpty().Max() + 1,
                Comments = comment
            };
            Directory.CreateDirectory(_Folder);
            // The copy comes before the list and index change, so a failed copy adds no entry;
            // overwrite replaces any copy left with that name.
            File.Copy(filename, StoredFilename(backup), true);
            _Backups.Add(backup);
            SaveIndex();
        }

        public void UpdateComments(FileBackup backup, string comments) {
            backup.Comments = comments;
            SaveIndex();
        }

        public void Delete(FileBackup backup) {
            File.Delete(StoredFilename(backup));
            _Backups.Remove(backup);
            SaveIndex();
        }

        public void Download(FileBackup backup, string filename) {
            File.Copy(StoredFilename(backup), filename, true);
        }

        public IEnumerator<IGrouping<string, FileBackup>> GetEnumerator() {
            return _Backups.GroupBy(b => b.Filename).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        /// <summary>
        /// The escaped full path keeps the copies of files with the same name apart.
        /// </summary>
        private string StoredFilename(FileBackup backup) {
            // Example: version 2 of C:\a\hero.svt is stored as C%3A%5Ca%5Chero.svt.2, since ':'
            // and '\' are escaped.
            return Path.Combine(_Folder, Uri.EscapeDataString(backup.Filename) + "." + backup.Version);
        }

        private void SaveIndex() {
            using (var stream = File.Create(IndexFilename)) {
                IndexSerializer.Serialize(stream, _Backups);
            }
        }
    }
}
