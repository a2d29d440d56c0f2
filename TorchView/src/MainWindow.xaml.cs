using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using TorchView.Extensibility;
using TorchView.Windows;

namespace TorchView
{
    /// <summary>
    /// The shell: shows each plug-in found beside the program as a tab.
    /// </summary>
    public partial class MainWindow : Window, ITorchViewShell
    {
        public MainWindow()
        {
            InitializeComponent();

            GlobalContainer = new UnityContainer();
            GlobalContainer.RegisterInstance<IMessageBoxService>(new MessageBoxService(this));
        }

        public IUnityContainer GlobalContainer { get; private set; }

        /// <summary>
        /// Loads every IShellPlugin exported by the TorchView.*.dll files in the program's folder
        /// and hands each this shell.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var catalog = new DirectoryCatalog(AppDomain.CurrentDomain.BaseDirectory, "TorchView.*.dll");
            var container = new CompositionContainer(catalog);
            container.ComposeExportedValue<ITorchViewShell>(this);

            foreach (var plugin in container.GetExportedValues<IShellPlugin>())
            {
                Plugins.Items.Add(new TabItem { Header = plugin.Name, Content = plugin.MainView });
            }
        }
    }
}
