/*
 * Prism builds this module through its container and passes in the region manager and container.
 * When Prism initializes the module, it registers three family view model types with the
 * "TabControlRegion" region.
 */
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Unity;
using Module1.ViewModels;


namespace Module1
{
    public class Module1 : IModule
    {
        private IUnityContainer container;
        private IRegionManager regionManager;

        public Module1(IRegionManager regionManager, IUnityContainer container)
        {
            this.regionManager = regionManager;
            this.container = container;
        }

        /// <summary>
        /// Prism calls this once after construction. Each registered type is resolved and added to
        /// the region whenever that region is created.
        /// </summary>
        public void Initialize()
        {
            regionManager.RegisterViewWithRegion("TabControlRegion", typeof(FlandersViewModel));
            regionManager.RegisterViewWithRegion("TabControlRegion", typeof(SimpsonsViewModel));
            regionManager.RegisterViewWithRegion("TabControlRegion", typeof(SmithsViewModel));
        }
    }
}
