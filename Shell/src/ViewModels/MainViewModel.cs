/*
 * Keeps the fluid content inside a tile sized to match the tile's state whenever the state
 * changes. The command action takes routed event args, finds the RadFluidContentControl inside the
 * tile, and maps Maximized to Large, Minimized to Small and Restored to Normal.
 */
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace Shell.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        public DelegateCommand ChangedState { get; set; }

        public MainViewModel()
        {
            // The command parameter must be the event args of the tile state change, because the
            // action reads their OriginalSource.
            ChangedState = new DelegateCommand(p => ChangedStateAction(p));
        }

        private void ChangedStateAction(object args)
        {
            RadTileViewItem item = (args as RadRoutedEventArgs).OriginalSource as RadTileViewItem;
            // Events whose original source is not a tile leave item null, and nothing changes.
            if (item != null)
            {
                RadFluidContentControl content = item.FindChildByType<RadFluidContentControl>();

                switch (item.TileState)
                {
                    case TileViewItemState.Maximized:
                        content.State = FluidContentControlState.Large;
                        break;
                    case TileViewItemState.Minimized:
                        content.State = FluidContentControlState.Small;
                        break;
                    case TileViewItemState.Restored:
                        content.State = FluidContentControlState.Normal;
                        break;
                    // Any other tile state leaves the content state as it was.
                    default:
                        break;
                }
            }
        }
    }
}
