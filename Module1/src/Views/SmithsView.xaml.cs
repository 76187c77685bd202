/*
 * Code-behind for a user control that loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Module1.Views
{
	public partial class SmithsView : UserControl
	{
		public SmithsView()
		{
			// Required to initialize variables
			InitializeComponent();
		}
	}
}
