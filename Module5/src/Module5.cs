/*
 * Adds Module5View to the "LargeContent" region when the module initializes; the region manager is
 * injected into a field by MEF or Unity.
 */
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition;
using System.Windows;
using Module5.Views;
using Unity;

namespace Module5
{
    [ModuleExport(typeof(Module5))]
    public class Module5 : IModule
    {

        /// <summary>
        /// This field must be set before Initialize runs.
        /// </summary>
        [Import]
        [Dependency]
        public IRegionManager regionManager;

        public void Initialize()
        {
            regionManager.RegisterViewWithRegion("LargeContent", typeof(Module5View));
        }
    }
}
