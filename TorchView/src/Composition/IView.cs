namespace TorchView.Composition
{
    /// <summary>
    /// A view that shows the view model set as its Model.
    /// </summary>
    public interface IView<T>
    {
        T Model { get; set; }
    }
}
