/*
 * Builds a fixed list of twelve tiles, headed "Item 0" through "Item 11", and tracks which one is
 * maximized, raising PropertyChanged only when that choice changes. An enum names three content
 * sizes, numbered from zero.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;

namespace Module1.ViewModels
{
    public class TileViewModel
    {
        public string Header { get; set; }
    }
    public class MyViewModel : INotifyPropertyChanged
    {
        private TileViewModel maximized;
        public MyViewModel()
        {
            Items = new ObservableCollection<TileViewModel>();
            // Range(0, 12) yields 0 through 11, so twelve tiles are created.
            foreach (int i in Enumerable.Range(0, 12))
            {
                Items.Add(new TileViewModel(){Header = string.Format("Item {0}", i)});
            }
        }

        public ObservableCollection<TileViewModel> Items { get; set; }

        public TileViewModel MaximizedTile
        {
            get
            {
                return maximized;
            }
            set
            {
                // This compares references, so assigning the already maximized tile again raises
                // no notification.
                if (maximized != value)
                {
                    maximized = value;
                    OnPropertyChanged("MaximizedTile");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The event is null while no listener is subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public enum ContentState
    {
        NormalContent = 0,
        SmallContent,
        LargeContent
    }
}
