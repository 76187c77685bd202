// Stand-in for Telerik RadControls (Telerik.Windows.Controls, Telerik.Windows): plain WPF controls
// with the members that the program calls, under the Telerik XAML namespace. RadTileView shows its
// items as tiles: the MaximizedItem's tile is maximized and the others minimized, or all are
// restored when there is none; a tile whose state changes raises TileStateChanged with itself as
// the source.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }
}

namespace Telerik.Windows.Controls
{
    public enum TileViewItemState
    {
        Restored,
        Maximized,
        Minimized
    }

    /// <summary>
    /// Two generations of names for the same three states.
    /// </summary>
    public enum FluidContentControlState
    {
        Small,
        Normal,
        Large,
        SmallContent = Small,
        NormalContent = Normal,
        LargeContent = Large
    }

    public class RadTileView : ItemsControl
    {
        public static readonly RoutedEvent TileStateChangedEvent = EventManager.RegisterRoutedEvent(
            "TileStateChanged", RoutingStrategy.Bubble, typeof(EventHandler<RadRoutedEventArgs>), typeof(RadTileView));

        public static readonly DependencyProperty MaximizedItemProperty = DependencyProperty.Register(
            "MaximizedItem", typeof(object), typeof(RadTileView),
            new PropertyMetadata(null, (d, e) => ((RadTileView)d).UpdateTileStates()));

        public object MaximizedItem
        {
            get { return GetValue(MaximizedItemProperty); }
            set { SetValue(MaximizedItemProperty, value); }
        }

        public event EventHandler<RadRoutedEventArgs> TileStateChanged
        {
            add { AddHandler(TileStateChangedEvent, value); }
            remove { RemoveHandler(TileStateChangedEvent, value); }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTileViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTileViewItem;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            UpdateTileState((RadTileViewItem)element, item);
        }

        private void UpdateTileStates()
        {
            foreach (object item in Items)
            {
                RadTileViewItem tile = ItemContainerGenerator.ContainerFromItem(item) as RadTileViewItem;
                if (tile != null)
                    UpdateTileState(tile, item);
            }
        }

        private void UpdateTileState(RadTileViewItem tile, object item)
        {
            if (MaximizedItem == null)
                tile.TileState = TileViewItemState.Restored;
            else
                tile.TileState = Equals(item, MaximizedItem) ? TileViewItemState.Maximized : TileViewItemState.Minimized;
        }
    }

    public class RadTileViewItem : HeaderedContentControl
    {
        public static readonly DependencyProperty TileStateProperty = DependencyProperty.Register(
            "TileState", typeof(TileViewItemState), typeof(RadTileViewItem),
            new PropertyMetadata(TileViewItemState.Restored, (d, e) => ((RadTileViewItem)d).RaiseEvent(new RadRoutedEventArgs(RadTileView.TileStateChangedEvent, d))));

        public TileViewItemState TileState
        {
            get { return (TileViewItemState)GetValue(TileStateProperty); }
            set { SetValue(TileStateProperty, value); }
        }
    }

    /// <summary>
    /// State is a plain property in this stub, not a dependency property as in Telerik, so it
    /// cannot be the target of a binding or style setter, and it changes nothing that the control
    /// shows.
    /// </summary>
    public class RadFluidContentControl : ContentControl
    {
        public FluidContentControlState State { get; set; }
    }

    public class RadRibbonView : ItemsControl
    {
    }

    public class RadOutlookBarItem : HeaderedContentControl
    {
    }

    /// <summary>
    /// Empty in this stub, unlike Telerik's ViewModelBase, which implements INotifyPropertyChanged
    /// and offers OnPropertyChanged to derived classes.
    /// </summary>
    public abstract class ViewModelBase
    {
    }

    public class DelegateCommand : ICommand
    {
        private readonly Action<object> execute;

        public DelegateCommand(Action<object> execute)
        {
            this.execute = execute;
        }

        /// <summary>
        /// Never raised: the command can always run.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }
    }

    public static class ChildrenOfTypeExtensions
    {
        /// <summary>
        /// The element's descendants of type T in the visual tree.
        /// </summary>
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                if (child is T)
                    yield return (T)child;
                foreach (T descendant in child.ChildrenOfType<T>())
                    yield return descendant;
            }
        }

        public static T FindChildByType<T>(this DependencyObject element) where T : DependencyObject
        {
            return element.ChildrenOfType<T>().FirstOrDefault();
        }
    }
}
