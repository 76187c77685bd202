/*
 * Exposes a command that passes its parameter to SelectionChangedEvent, which checks whether that
 * parameter is a RadOutlookBarItem.
 */
using Telerik.Windows.Controls;

namespace Shell
{
    public class MainViewModel : ViewModelBase
    {
        private DelegateCommand selectionCommand;
        public DelegateCommand SelectionCommand
        {
            get
            {
                return this.selectionCommand;
            }
            set
            {
                this.selectionCommand = value;
            }
        }

        public MainViewModel()
        {
            // The lambda forwards the command parameter unchanged, so whatever the binding
            // supplies arrives as param.
            SelectionCommand = new DelegateCommand((p) => SelectionChangedEvent(p));
        }


        public void SelectionChangedEvent(object param)
        {
            // The as cast yields null rather than throwing when param is null or of any other
            // type.
            RadOutlookBarItem item = param as RadOutlookBarItem;
            if (item != null)
            {
                
            }
        }

    }
}
