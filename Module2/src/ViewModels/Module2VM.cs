/*
 * Exposes a title, a fixed icon path and a view for a host to display; the view is created only
 * when first requested.
 */
using System.Windows;
using Module2.Views;
 
namespace Module2.ViewModels
{
    public class Module2VM 
    {
        private FrameworkElement view;

        public Module2VM()
        {
            Title = "Simpsons";
        }

        public string Title { get; set; }
        public string IconPath
        {
            get
            {
                return @"/Images/folder.png";
            }
        }
        
        public FrameworkElement View
        {
            get
            {
                // Created once and cached, so every later read returns the same instance.
                if (view == null) view = new Module2View();
                return view;
            } 
        }
    }
}
