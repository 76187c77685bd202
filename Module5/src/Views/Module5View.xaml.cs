/*
 * User control shown in the region, exported to MEF under its own type so the container can create
 * it.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace Module5.Views
{
    [Export(typeof(Module5View))]
    public partial class Module5View : UserControl
    {
        public Module5View()
        {
            this.InitializeComponent();

        }
    }
}
