using System.Windows;

namespace TorchView.Windows
{
    /// <summary>
    /// Holds the window it was created for.
    /// </summary>
    public sealed class WindowService
    {
        public WindowService(Window window)
        {
            Window = window;
        }

        public Window Window { get; private set; }
    }
}
