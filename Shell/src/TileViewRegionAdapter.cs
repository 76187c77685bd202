/*
 * Shows the views that become active in a Prism region as tiles of a Telerik RadTileView. MEF
 * exports the adapter and injects the behavior factory through the importing constructor. Adapt
 * stores the target tile view and subscribes to the region's ActiveViews changes. From then on
 * each added view is put into the tile view's items, either as it is or wrapped in a new tile.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Regions;
using Telerik.Windows.Controls;

namespace Shell
{
    [Export(typeof(TileViewRegionAdapter))]
    public class TileViewRegionAdapter : RegionAdapterBase<RadTileView>
    {
        /// <summary>
        /// Assigned in Adapt before the handler is subscribed, so the handler has a target by the
        /// time views arrive.
        /// </summary>
        private RadTileView _regionTarget;

        [ImportingConstructor]
        public TileViewRegionAdapter(IRegionBehaviorFactory factory) : base(factory)
        {
        }

        protected override void Adapt(IRegion region, RadTileView regionTarget)
        {
            _regionTarget = regionTarget;
            //can't adapt as RadTileView handles the content view
            region.ActiveViews.CollectionChanged += ActiveViews_CollectionChanged;
        }

        /// <summary>
        /// Only Add changes the tile view, and new items are appended in the order they appear in
        /// e.NewItems.
        /// </summary>
        void ActiveViews_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (object item in e.NewItems)
                    {
                        // A view that is already a tile keeps its own header and style.
                        if (item is RadTileViewItem)
                        {
                            _regionTarget.Items.Add(item);    
                        }
                        else
                        {
                            // Plain views are wrapped in a tile whose header is the view's data
                            // context (a view model is its own) and whose style is the panel's item
                            // container style.
                            RadTileViewItem tile = new RadTileViewItem
                                                          {
                                                              Content = item,
                                                              Header = item is FrameworkElement view ? view.DataContext : item,
                                                              Style = _regionTarget.ItemContainerStyle
                                                          };
                            _regionTarget.Items.Add(tile);
                        }


                    }
                    break;
                // Removals, replacements and resets are ignored, so a tile stays in the tile view
                // once it has been added.
                case NotifyCollectionChangedAction.Remove:
                    break;
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    break;
                default:
                    break;
            }
        }

        protected override IRegion CreateRegion()
        {
            // An AllActiveRegion keeps every added view active, so each view added to the region
            // reaches ActiveViews and the handler above.
            return new AllActiveRegion();
        }
    }
}
