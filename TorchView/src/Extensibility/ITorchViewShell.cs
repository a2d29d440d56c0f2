using Microsoft.Practices.Unity;

namespace TorchView.Extensibility
{
    /// <summary>
    /// The shell that hosts the plug-ins; its container holds the shared services.
    /// </summary>
    public interface ITorchViewShell
    {
        IUnityContainer GlobalContainer { get; }
    }
}
