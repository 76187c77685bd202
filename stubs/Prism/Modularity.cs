// Stand-in for the modularity of the Prism library (Microsoft.Practices.Prism.Modularity and the
// MEF export of .MefExtensions.Modularity): a catalog read from a XAML resource, and a module
// manager that makes the module it is asked for and initializes it. Only the members that the
// program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Xml.Linq;

namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }

    public interface IModuleManager
    {
        void LoadModule(string moduleName);
    }

    public class ModuleInfo
    {
        public string ModuleName { get; set; }

        /// <summary>
        /// The assembly-qualified name of the module's class.
        /// </summary>
        public string ModuleType { get; set; }
    }

    public class ModuleCatalog
    {
        private readonly List<ModuleInfo> modules = new List<ModuleInfo>();

        public IEnumerable<ModuleInfo> Modules { get { return modules; } }

        /// <summary>
        /// Reads the ModuleInfo elements of a XAML file that is a resource of an assembly, named by
        /// a URI of the form /Assembly;component/path.
        /// </summary>
        public static ModuleCatalog CreateFromXaml(Uri builderResourceUri)
        {
            string[] parts = builderResourceUri.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            Assembly assembly = Assembly.Load(parts[0]);
            ResourceManager resources = new ResourceManager(parts[0] + ".g", assembly);
            ModuleCatalog catalog = new ModuleCatalog();
            using (var stream = resources.GetStream(parts[1].ToLowerInvariant()))
            {
                if (stream == null)
                    throw new InvalidOperationException("No resource " + builderResourceUri + ".");
                foreach (XElement element in XDocument.Load(stream).Root.Elements().Where(e => e.Name.LocalName == "ModuleInfo"))
                    catalog.modules.Add(new ModuleInfo { ModuleName = (string)element.Attribute("ModuleName"), ModuleType = (string)element.Attribute("ModuleType") });
            }
            return catalog;
        }
    }

    /// <summary>
    /// Makes a module of the catalog through the given create function and initializes it.
    /// </summary>
    public class ModuleManager : IModuleManager
    {
        private readonly ModuleCatalog catalog;
        private readonly Func<Type, object> createModule;

        public ModuleManager(ModuleCatalog catalog, Func<Type, object> createModule)
        {
            this.catalog = catalog;
            this.createModule = createModule;
        }

        public void LoadModule(string moduleName)
        {
            ModuleInfo info = catalog.Modules.FirstOrDefault(m => m.ModuleName == moduleName);
            if (info == null)
                throw new InvalidOperationException("The module catalog holds no module named " + moduleName + ".");
            IModule module = (IModule)createModule(Type.GetType(info.ModuleType, true));
            module.Initialize();
        }
    }
}

namespace Microsoft.Practices.Prism.MefExtensions.Modularity
{
    public class ModuleExportAttribute : ExportAttribute
    {
        public ModuleExportAttribute(Type moduleType) : base(typeof(Microsoft.Practices.Prism.Modularity.IModule))
        {
        }
    }
}
