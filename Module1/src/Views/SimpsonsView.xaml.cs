/*
 * Code-behind for a user control whose constructor loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Module1.Views
{
	public partial class SimpsonsView : UserControl
	{
		public SimpsonsView()
		{
			// Required to initialize variables
			InitializeComponent();
		}
	}
}
