using System.ComponentModel;

namespace Common.Base
{
    /// <summary>
    /// Base for the view models that a module shows in the shell; ModuleName names the module whose
    /// close event removes the view.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string Title { get; set; }

        public string ModuleName { get; set; }

        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
