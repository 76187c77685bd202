/*
 * Shows the views of a Prism region as tiles in a Telerik RadTileView. Adapt keeps the target
 * control and subscribes to changes in the region's active views. The handler then turns each
 * newly active view into a tile on that stored control. CreateRegion makes every added view
 * active, so each one reaches the handler.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using Microsoft.Practices.Prism.Regions;
using Telerik.Windows.Controls;

namespace Common
{
    public partial class TileViewRegionAdapter : RegionAdapterBase<RadTileView>
    {
        /// <summary>
        /// Set by Adapt; the handler adds tiles to whichever control was adapted last.
        /// </summary>
        private RadTileView _regionTarget;

        public TileViewRegionAdapter(IRegionBehaviorFactory factory) : base(factory)
        {
            
        }

        protected override void Adapt(IRegion region, RadTileView regionTarget)
        {
            // Stored before subscribing so the handler already has a target when the first view
            // arrives.
            this._regionTarget = regionTarget;

            region.ActiveViews.CollectionChanged +=ActiveViews_CollectionChanged;
        }


        private void ActiveViews_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Each item in the batch becomes one tile, added in the order given.
                    foreach (object item in e.NewItems)
                    {
                        // The user may add content with our without headers
                        if (item is RadTileViewItem)
                        {
                            // A ready-made tile is added as is, keeping its own header and style.
                            this._regionTarget.Items.Add(item);
                        }
                        else
                        {
                            // A plain view becomes the content of a new tile whose header is the
                            // view's DataContext (a view model is its own) and whose style is the
                            // control's item container style.
                            var tile = new RadTileViewItem {Content = item, Header = item is FrameworkElement view ? view.DataContext : item,Style = this._regionTarget.ItemContainerStyle };
                            this._regionTarget.Items.Add(tile);
                        }
                    }
                    break;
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
            // Every view added to this region counts as active, so it also appears in ActiveViews
            // and raises the handler.
            return new AllActiveRegion();
        }
    }
}
