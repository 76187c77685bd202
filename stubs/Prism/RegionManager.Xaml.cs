// Stand-in for the XAML side of the Prism library's regions: the attached property
// RegionManager.RegionName makes an element a region of the region manager found above it (the
// inherited attached property RegionManager.RegionManager), through the adapter mapped to the
// element's type: a selector such as a tab control, an items control, a content control, or a
// control mapped by RegisterMapping. The region is made when the element is loaded, or at once by
// UpdateRegions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Microsoft.Practices.Prism.Regions
{
    public partial class RegionManager
    {
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        public static readonly DependencyProperty RegionManagerProperty = DependencyProperty.RegisterAttached(
            "RegionManager", typeof(IRegionManager), typeof(RegionManager),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        private static readonly Dictionary<Type, IRegionAdapter> mappings = new Dictionary<Type, IRegionAdapter>
        {
            { typeof(Selector), new SelectorRegionAdapter() },
            { typeof(ItemsControl), new ItemsControlRegionAdapter() },
            { typeof(ContentControl), new ContentControlRegionAdapter() }
        };

        private static readonly List<FrameworkElement> pendingRegions = new List<FrameworkElement>();

        public static string GetRegionName(DependencyObject element)
        {
            return (string)element.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject element, string value)
        {
            element.SetValue(RegionNameProperty, value);
        }

        public static IRegionManager GetRegionManager(DependencyObject element)
        {
            return (IRegionManager)element.GetValue(RegionManagerProperty);
        }

        public static void SetRegionManager(DependencyObject element, IRegionManager value)
        {
            element.SetValue(RegionManagerProperty, value);
        }

        /// <summary>
        /// The adapter for a control of this type or of a type derived from it.
        /// </summary>
        public static void RegisterMapping(Type controlType, IRegionAdapter adapter)
        {
            mappings[controlType] = adapter;
        }

        /// <summary>
        /// Makes the regions whose element already has a region manager above it.
        /// </summary>
        public static void UpdateRegions()
        {
            foreach (FrameworkElement element in pendingRegions.ToList())
                CreateRegion(element);
        }

        private static void OnRegionNameChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement frameworkElement = (FrameworkElement)element;
            pendingRegions.Add(frameworkElement);
            frameworkElement.Loaded += OnRegionElementLoaded;
        }

        private static void OnRegionElementLoaded(object sender, RoutedEventArgs e)
        {
            CreateRegion((FrameworkElement)sender);
        }

        private static void CreateRegion(FrameworkElement element)
        {
            IRegionManager regionManager = GetRegionManager(element);
            if (regionManager == null || !pendingRegions.Remove(element))
                return;
            element.Loaded -= OnRegionElementLoaded;
            Type type = element.GetType();
            while (!mappings.ContainsKey(type))
                type = type.BaseType;
            regionManager.Regions.Add(mappings[type].Initialize(element, GetRegionName(element)));
        }

        /// <summary>
        /// The selector's items are the region's views; the active view is the selected one.
        /// </summary>
        private class SelectorRegionAdapter : RegionAdapterBase<Selector>
        {
            public SelectorRegionAdapter() : base(new RegionBehaviorFactory())
            {
            }

            protected override void Adapt(IRegion region, Selector regionTarget)
            {
                regionTarget.ItemsSource = region.Views;
                region.ActiveViews.CollectionChanged += delegate
                {
                    if (region.ActiveViews.Count > 0)
                        regionTarget.SelectedItem = region.ActiveViews[0];
                };
                regionTarget.SelectionChanged += delegate
                {
                    if (regionTarget.SelectedItem != null)
                        region.Activate(regionTarget.SelectedItem);
                };
            }

            protected override IRegion CreateRegion()
            {
                return new SingleActiveRegion();
            }
        }

        /// <summary>
        /// The control's items are the region's views.
        /// </summary>
        private class ItemsControlRegionAdapter : RegionAdapterBase<ItemsControl>
        {
            public ItemsControlRegionAdapter() : base(new RegionBehaviorFactory())
            {
            }

            protected override void Adapt(IRegion region, ItemsControl regionTarget)
            {
                regionTarget.ItemsSource = region.Views;
            }

            protected override IRegion CreateRegion()
            {
                return new AllActiveRegion();
            }
        }

        /// <summary>
        /// The control's content is the active view; the first view added is activated.
        /// </summary>
        private class ContentControlRegionAdapter : RegionAdapterBase<ContentControl>
        {
            public ContentControlRegionAdapter() : base(new RegionBehaviorFactory())
            {
            }

            protected override void Adapt(IRegion region, ContentControl regionTarget)
            {
                region.ActiveViews.CollectionChanged += delegate { regionTarget.Content = region.ActiveViews.FirstOrDefault(); };
                region.Views.CollectionChanged += delegate
                {
                    if (region.ActiveViews.Count == 0 && region.Views.Count > 0)
                        region.Activate(region.Views[0]);
                };
            }

            protected override IRegion CreateRegion()
            {
                return new SingleActiveRegion();
            }
        }
    }
}
