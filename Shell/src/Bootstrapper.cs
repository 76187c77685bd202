using System;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Shell.Services;
using Shell.ViewModels;
using Telerik.Windows.Controls;
using Unity;

namespace Shell
{
    /// <summary>
    /// Sets the program going: the container, the shell window with its regions, and its view
    /// model, which loads the modules.
    /// </summary>
    public class Bootstrapper
    {
        /// <summary>
        /// One event aggregator, region manager, module manager over the module catalog and shell
        /// service; touches no WPF type.
        /// </summary>
        public IUnityContainer CreateContainer()
        {
            IUnityContainer container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IRegionManager>(new RegionManager(type => container.Resolve(type)));
            ModuleCatalog catalog = ModuleCatalog.CreateFromXaml(new Uri("/Shell;component/ModuleCatalog.xaml", UriKind.Relative));
            container.RegisterInstance<IModuleManager>(new ModuleManager(catalog, type => container.Resolve(type)));
            container.RegisterSingleton<IShellService, ShellService>();
            container.RegisterType<IRegionBehaviorFactory, RegionBehaviorFactory>();
            return container;
        }

        public void Run()
        {
            IUnityContainer container = CreateContainer();
            RegionManager.RegisterMapping(typeof(RadTileView), container.Resolve<TileViewRegionAdapter>());
            Views.Shell shell = new Views.Shell();
            RegionManager.SetRegionManager(shell, container.Resolve<IRegionManager>());
            RegionManager.UpdateRegions();
            shell.DataContext = container.Resolve<ShellViewModel>();
            shell.Show();
        }
    }
}
