/*
 * Code-behind for the view created by Mod3_RegionsViewModel.View; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Module3.Views {
    public partial class Mod3_RegionsView : UserControl {
        public Mod3_RegionsView() {
            InitializeComponent();
        }
    }
}
