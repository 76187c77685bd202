/*
 * Stores a WPF FrameworkElement view in a field behind an unchecked read-write property.
 */
using System.Windows;

namespace Common
{
    public class CommonViewModel
    {
        FrameworkElement view;
        public FrameworkElement View { get { return view; } set { view = value; } }
    }
}
