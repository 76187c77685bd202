/*
 * Checks the shell's startup and its module events against the container that
 * Bootstrapper.CreateContainer builds. xUnit makes a new ShellTests for each test, so every test
 * starts from a fresh container, regions and ShellViewModel, and the modules are already loaded
 * before the test body runs. The regions are plain Region objects, so their Views and ActiveViews
 * record what the shell added and activated, and ModuleManagerWithoutWpf records each module name
 * asked for. A test can publish or subscribe through the container's single event aggregator and
 * see the shell react at once.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Events;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Module1.ViewModels;
using Module2.ViewModels;
using Module3.ViewModels;
using Shell.ViewModels;
using Unity;
using Xunit;

namespace Shell.Tests
{
    /// <summary>
    /// Each test builds the program's container, makes the regions that Shell.xaml would make and
    /// resolves ShellViewModel, which loads the catalog's modules. Plain .NET has no WPF, so two
    /// things differ from the program: Unity's reflection over CommonViewModel.View, a
    /// FrameworkElement, would load WPF, so SimpsonViewModel is made by its own constructor; and
    /// Module5 is noted but not loaded, as its Initialize names Module5View, a UserControl.
    /// </summary>
    public class ShellTests
    {
        private readonly IUnityContainer container = new Bootstrapper().CreateContainer();
        private readonly Region tabs = new Region { Name = "TabControlRegion" };
        private readonly Region tree = new Region { Name = "TreeViewRegion" };
        private readonly List<string> loadedModules = new List<string>();
        private readonly ShellViewModel shell;

        public ShellTests()
        {
            IRegionManager regionManager = container.Resolve<IRegionManager>();
            // The regions are added before ShellViewModel is resolved, so the modules it loads
            // find them.
            regionManager.Regions.Add(tabs);
            regionManager.Regions.Add(tree);
            container.RegisterFactory<SimpsonViewModel>(c => new SimpsonViewModel());
            // The inner manager is resolved before this registration replaces it, so the wrapper
            // delegates to the Bootstrapper's ModuleManager; it must be in place before
            // ShellViewModel is resolved, as that resolution loads the modules.
            container.RegisterInstance<IModuleManager>(new ModuleManagerWithoutWpf(container.Resolve<IModuleManager>(), loadedModules));
            shell = container.Resolve<ShellViewModel>();
        }

        [Fact]
        public void StartLoadsTheCatalogsModulesInOrderIntoTheSharedRegions()
        {
            // Module5 is listed although it is never loaded, because the wrapper records a name
            // before filtering it.
            Assert.Equal(new[] { "Module1", "Module2", "Module3", "Module5" }, loadedModules);
            Assert.Equal(3, tabs.Views.Count);
            Assert.Equal("FlandersViewModel", Assert.IsType<FlandersViewModel>(tabs.Views[0]).Title);
            Assert.Equal("SimpsonsViewModel", Assert.IsType<SimpsonsViewModel>(tabs.Views[1]).Title);
            Assert.Equal("SmithViewModel", Assert.IsType<SmithsViewModel>(tabs.Views[2]).Title);
            SimpsonViewModel family = Assert.IsType<SimpsonViewModel>(Assert.Single(tree.Views));
            // GetView finds the view only because it was added under the name SimpsonViewModel.
            Assert.Same(family, tree.GetView("SimpsonViewModel"));
            Assert.Equal("Module2", family.Name);
            Assert.Equal(new[] { "Homer", "Marge", "Bart", "Lisa", "Maggie" }, family.Children.Select(person => person.Name));
        }

        [Fact]
        public void Module3SwitchOpensOneTabAndActivatesIt()
        {
            shell.Module3_SwitchEvent("Module3");
            // The second call must not add a second Module3 view; Region.Add would throw on a
            // second view with that name.
            shell.Module3_SwitchEvent("Module3");

            Mod3_RegionsViewModel module3 = Assert.IsType<Mod3_RegionsViewModel>(Assert.Single(tabs.Views, view => view is Mod3_RegionsViewModel));
            Assert.Same(module3, tabs.GetView("Module3"));
            Assert.Equal("Mod3-StaticViewTitle<->DynamicTitle", module3.ViewTitle);
            Assert.Equal("Module3", module3.ModuleName);
            // A plain Region never clears ActiveViews, so this shows that the switch activated the
            // Module3 view and nothing else.
            Assert.Equal(new object[] { module3 }, tabs.ActiveViews);
        }

        [Fact]
        public void CloseRemovesTheModule3TabOnly()
        {
            shell.Module3_SwitchEvent("Module3");
            object module3 = tabs.GetView("Module3");

            shell.OnCloseViewClicked(tabs.Views[0]);
            shell.OnCloseViewClicked(null);
            container.Resolve<IEventAggregator>().GetEvent<CloseViewEvent>().Publish("Module1");
            // Four views are the three from startup plus the Module3 tab, so closing the first
            // tab, passing null and publishing another module's name all removed nothing.
            Assert.Equal(4, tabs.Views.Count);

            shell.OnCloseViewClicked(module3);
            Assert.DoesNotContain(module3, tabs.Views);
            // Region.Remove also drops the view's name, which is what lets the next switch add a
            // new view named Module3 without Add throwing.
            Assert.Null(tabs.GetView("Module3"));

            shell.Module3_SwitchEvent("Module3");
            Assert.NotSame(module3, tabs.GetView("Module3"));
            Assert.IsType<Mod3_RegionsViewModel>(tabs.GetView("Module3"));
        }

        [Fact]
        public void TurnOnModule1ClickedPublishesTheModulesName()
        {
            string received = null;
            // The aggregator calls subscribers while Publish runs, so received is set by the time
            // TurnOnModule1Clicked returns.
            container.Resolve<IEventAggregator>().GetEvent<TurnOnModuleEvent>().Subscribe(name => received = name);

            shell.TurnOnModule1Clicked("Module1");

            Assert.Equal("Module1", received);
        }

        /// <summary>
        /// Records every module name that the shell asks for, then passes all but Module5 on to the
        /// wrapped manager.
        /// </summary>
        private class ModuleManagerWithoutWpf : IModuleManager
        {
            private readonly IModuleManager moduleManager;
            private readonly List<string> loadedModules;

            public ModuleManagerWithoutWpf(IModuleManager moduleManager, List<string> loadedModules)
            {
                this.moduleManager = moduleManager;
                this.loadedModules = loadedModules;
            }

            public void LoadModule(string moduleName)
            {
                loadedModules.Add(moduleName);
                if (moduleName != "Module5")
                    moduleManager.LoadModule(moduleName);
            }
        }
    }
}
