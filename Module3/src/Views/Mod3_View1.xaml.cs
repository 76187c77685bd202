/*
 * Code-behind for the view that ModuleInit registers with Mod3_MainRegion; it only loads its XAML
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Module3.Views {
	public partial class Mod3_View1 : UserControl {
		public Mod3_View1() {
			// Required to initialize variables
			InitializeComponent();
		}
	}
}
