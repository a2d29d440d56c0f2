namespace TorchView.FileStore {
    /// <summary>
    /// View interface for a game file.
    /// </summary>
    public interface IGameFileView {
        /// <summary>
        /// Get and set the view model.
        /// </summary>
        IGameFileViewModel Model { get; set; }
    }
}
