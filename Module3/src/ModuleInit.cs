/*
 * Prism module entry point. Initialize registers a factory that resolves Mod3_View1 from Unity
 * whenever "Mod3_MainRegion" needs its view. It then resolves Controller1, whose constructor
 * subscribes to the module's events, and keeps it in a field.
 */
using Microsoft.Practices.Prism.Regions;
using Unity;
using Module3.Controllers;
using Module3.Views;
using Microsoft.Practices.Prism.Modularity;

namespace Module3 {
    public class ModuleInit : IModule {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;
        private Controller1 _mainRegionController;
              
        public ModuleInit(IUnityContainer container, IRegionManager regionManager) {
            _container = container;
            _regionManager = regionManager;
        }
        
        public void Initialize() {
            _regionManager.RegisterViewWithRegion("Mod3_MainRegion", () => { return _container.Resolve<Mod3_View1>(); });
            _mainRegionController = _container.Resolve<Controller1>();
        }
    }
}
