namespace TorchView.Store {
    /// <summary>
    /// One stored version of a file.
    /// </summary>
    public sealed class FileBackup {
        /// <summary>
        /// Get and set the full path of the file that was stored.
        /// </summary>
        public string Filename { get; set; }
        /// <summary>
        /// Get and set the version: 1, 2, … for each file.
        /// </summary>
        public int Version { get; set; }
        /// <summary>
        /// Get and set the comments.
        /// </summary>
        public string Comments { get; set; }
    }
}
