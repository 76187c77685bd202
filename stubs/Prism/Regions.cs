// Stand-in for the regions of the Prism library (Microsoft.Practices.Prism.Regions): a region manager
// with its regions by name and the views registered for them, and regions that hold, activate and
// remove views. Only the members that the program calls. The XAML part is in RegionManager.Xaml.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.Practices.Prism.Regions
{
    public interface IRegion
    {
        string Name { get; set; }
        ObservableCollection<object> Views { get; }
        ObservableCollection<object> ActiveViews { get; }
        IRegionManager RegionManager { get; set; }
        IRegionManager Add(object view);
        IRegionManager Add(object view, string viewName);
        void Activate(object view);
        object GetView(string viewName);
        void Remove(object view);
    }

    public interface IRegionCollection : IEnumerable<IRegion>
    {
        IRegion this[string regionName] { get; }
        void Add(IRegion region);
    }

    public interface IRegionManager
    {
        IRegionCollection Regions { get; }
        IRegionManager RegisterViewWithRegion(string regionName, Type viewType);
        IRegionManager RegisterViewWithRegion(string regionName, Func<object> getContentDelegate);
    }

    /// <summary>
    /// A region whose views are activated one by one.
    /// </summary>
    public class Region : IRegion
    {
        private readonly ObservableCollection<object> views = new ObservableCollection<object>();
        private readonly ObservableCollection<object> activeViews = new ObservableCollection<object>();
        private readonly Dictionary<string, object> namedViews = new Dictionary<string, object>();

        public string Name { get; set; }
        public IRegionManager RegionManager { get; set; }
        public ObservableCollection<object> Views { get { return views; } }
        public virtual ObservableCollection<object> ActiveViews { get { return activeViews; } }

        public IRegionManager Add(object view)
        {
            return Add(view, null);
        }

        public IRegionManager Add(object view, string viewName)
        {
            if (viewName != null)
            {
                if (namedViews.ContainsKey(viewName))
                    throw new InvalidOperationException("The region " + Name + " already holds a view named " + viewName + ".");
                namedViews.Add(viewName, view);
            }
            views.Add(view);
            return RegionManager;
        }

        public virtual void Activate(object view)
        {
            if (!ActiveViews.Contains(view))
                ActiveViews.Add(view);
        }

        public object GetView(string viewName)
        {
            object view;
            return namedViews.TryGetValue(viewName, out view) ? view : null;
        }

        public void Remove(object view)
        {
            ActiveViews.Remove(view);
            views.Remove(view);
            foreach (string name in namedViews.Where(pair => pair.Value == view).Select(pair => pair.Key).ToList())
                namedViews.Remove(name);
        }
    }

    /// <summary>
    /// A region in which every view is active.
    /// </summary>
    public class AllActiveRegion : Region
    {
        public override ObservableCollection<object> ActiveViews { get { return Views; } }
    }

    /// <summary>
    /// A region with at most one active view: activating a view deactivates the other.
    /// </summary>
    public class SingleActiveRegion : Region
    {
        public override void Activate(object view)
        {
            if (ActiveViews.Contains(view))
                return;
            ActiveViews.Clear();
            base.Activate(view);
        }
    }

    /// <summary>
    /// Holds the regions by name, and the views registered for a region: they are added to it when
    /// it is there, now or later. A view registered by type is made by the given resolve function.
    /// </summary>
    public partial class RegionManager : IRegionManager
    {
        private readonly Func<Type, object> resolve;
        private readonly RegionCollection regions;
        private readonly Dictionary<string, List<Func<object>>> registeredViews = new Dictionary<string, List<Func<object>>>();

        public RegionManager(Func<Type, object> resolve)
        {
            this.resolve = resolve;
            regions = new RegionCollection(this);
        }

        public IRegionCollection Regions { get { return regions; } }

        public IRegionManager RegisterViewWithRegion(string regionName, Type viewType)
        {
            return RegisterViewWithRegion(regionName, () => resolve(viewType));
        }

        public IRegionManager RegisterViewWithRegion(string regionName, Func<object> getContentDelegate)
        {
            List<Func<object>> views;
            if (!registeredViews.TryGetValue(regionName, out views))
                registeredViews.Add(regionName, views = new List<Func<object>>());
            views.Add(getContentDelegate);
            IRegion region;
            if (regions.TryGetRegion(regionName, out region))
                region.Add(getContentDelegate());
            return this;
        }

        private void AddRegisteredViews(IRegion region)
        {
            List<Func<object>> views;
            if (registeredViews.TryGetValue(region.Name, out views))
                foreach (Func<object> getView in views)
                    region.Add(getView());
        }

        /// <summary>
        /// A region added under a name that is already there takes the place of the earlier one.
        /// </summary>
        private class RegionCollection : IRegionCollection
        {
            private readonly RegionManager owner;
            private readonly Dictionary<string, IRegion> byName = new Dictionary<string, IRegion>();

            public RegionCollection(RegionManager owner)
            {
                this.owner = owner;
            }

            public IRegion this[string regionName]
            {
                get
                {
                    IRegion region;
                    if (!byName.TryGetValue(regionName, out region))
                        throw new KeyNotFoundException("The region manager holds no region named " + regionName + ".");
                    return region;
                }
            }

            public void Add(IRegion region)
            {
                byName[region.Name] = region;
                region.RegionManager = owner;
                owner.AddRegisteredViews(region);
            }

            public bool TryGetRegion(string regionName, out IRegion region)
            {
                return byName.TryGetValue(regionName, out region);
            }

            public IEnumerator<IRegion> GetEnumerator()
            {
                return byName.Values.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }

    public interface IRegionBehaviorFactory
    {
    }

    /// <summary>
    /// Region behaviours are not modelled; the factory is only handed to the adapters.
    /// </summary>
    public class RegionBehaviorFactory : IRegionBehaviorFactory
    {
    }

    public interface IRegionAdapter
    {
        IRegion Initialize(object regionTarget, string regionName);
    }

    /// <summary>
    /// Makes a region for a control of type T and joins the two.
    /// </summary>
    public abstract class RegionAdapterBase<T> : IRegionAdapter where T : class
    {
        protected RegionAdapterBase(IRegionBehaviorFactory regionBehaviorFactory)
        {
        }

        public IRegion Initialize(object regionTarget, string regionName)
        {
            IRegion region = CreateRegion();
            region.Name = regionName;
            Adapt(region, (T)regionTarget);
            return region;
        }

        protected abstract void Adapt(IRegion region, T regionTarget);

        protected abstract IRegion CreateRegion();
    }
}
