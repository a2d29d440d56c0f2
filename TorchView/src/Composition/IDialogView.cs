namespace TorchView.Composition
{
    /// <summary>
    /// A view shown as a modal dialog; DialogResult is what ShowDialog returns.
    /// </summary>
    public interface IDialogView<T> : IView<T>
    {
        bool? ShowDialog();

        void Close();

        bool? DialogResult { get; set; }
    }
}
