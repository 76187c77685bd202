/*
 * Code-behind that turns a published TileMaximizedEvent index into the view model's MaximizedTile.
 * Whenever a tile's state changes, it also switches the first fluid content control inside that
 * tile to large, small or normal content, matching maximized, minimized or restored.
 */
using System.Windows.Controls;
using Telerik.Windows;
using System.Linq;
using Telerik.Windows.Controls;
using Module1.ViewModels;
using Microsoft.Practices.Prism.Events;
using Common;

namespace Module1.Views {
    public partial class TileView : UserControl
    {
        public TileView()
        {
            InitializeComponent();
        }

        IEventAggregator eventAggregator;
        public TileView(IEventAggregator eventAggregator)
            : this()
        {
            this.eventAggregator = eventAggregator;
            // Only this constructor subscribes, so a view built with the parameterless constructor
            // never reacts to the event.
            this.eventAggregator.GetEvent<TileMaximizedEvent>().Subscribe(MaximizeItemEventHandler);
        }

        /// <summary>
        /// The index must fall within Items; with twelve tiles that is 0 to 11, and 3 selects "Item
        /// 3".
        /// </summary>
        public void MaximizeItemEventHandler(int index)
        {
            var vm = this.DataContext as MyViewModel;
            // If the DataContext is unset or of another type, the event is ignored.
            if (vm != null)
                vm.MaximizedTile = vm.Items[index];
        }

        private void radTileView_TileStateChanged(object sender, RadRoutedEventArgs e)
        {
            var item = e.Source as RadTileViewItem;
            // Sources that are not tiles are skipped.
            if (item == null) return;
            var contentControls = item.ChildrenOfType<RadFluidContentControl>();
            // Tiles without a fluid content control are left unchanged, and only the first control
            // found is updated.
            if (contentControls.Count() != 0)
            {
                var fluidControl = contentControls.First();
                switch (item.TileState)
                {
                    case TileViewItemState.Maximized:
                        fluidControl.State = FluidContentControlState.LargeContent; break;
                    case TileViewItemState.Minimized:
                        fluidControl.State = FluidContentControlState.SmallContent; break;
                    case TileViewItemState.Restored:
                        fluidControl.State = FluidContentControlState.NormalContent; break;
                }
            }
        }
    }
}
