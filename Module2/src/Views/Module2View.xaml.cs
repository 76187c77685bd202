/*
 * Code-behind for a user control whose ViewModel property is a typed wrapper over DataContext.
 */
using System.Windows.Controls;
using Module2.ViewModels;

namespace Module2.Views
{
    public partial class Module2View : UserControl
    {
        public Module2View()
        {
            InitializeComponent();
        }

        public Module2VM ViewModel
        {
            get
            {
                // Null when DataContext is unset or holds another type.
                return this.DataContext as Module2VM;
            }
            set
            {
                this.DataContext = value;
            }
        }
    }
}
