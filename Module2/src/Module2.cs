/*
 * Prism module whose Initialize resolves a SimpsonViewModel from the injected Unity container and
 * adds it to the "TreeViewRegion" region under the name "SimpsonViewModel".
 */
using System.Windows.Controls;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Module2.ViewModels;
using Unity;

namespace Module2
{
    public class Module2 : IModule
    {
        private IRegionManager regionManager;
        private IUnityContainer container;
        public Module2(IRegionManager _regionManager, IUnityContainer _container)
        {
            this.regionManager = _regionManager;
            this.container = _container;
        }
        public void Initialize()
        {
            // The region is looked up by name, so "TreeViewRegion" must already be registered with
            // the region manager when Initialize runs.
            regionManager.Regions["TreeViewRegion"].Add(container.Resolve<SimpsonViewModel>(), "SimpsonViewModel");
        }
    }
}
