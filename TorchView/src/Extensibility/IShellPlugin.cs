namespace TorchView.Extensibility
{
    /// <summary>
    /// A plug-in that the shell shows as a tab: Name is the header, MainView the content.
    /// </summary>
    public interface IShellPlugin
    {
        string Name { get; }

        object MainView { get; }
    }
}
