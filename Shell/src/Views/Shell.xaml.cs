using System.Windows;
using System.Windows.Markup;
using Shell.ViewModels;

namespace Shell.Views
{
    public partial class Shell : Window
    {
        /// <summary>
        /// Holds no logic of its own: the ribbon's Module3 button and each tab's close button hand on
        /// to the ShellViewModel.
        /// </summary>
        public Shell()
        {
            // Must run first so MainRibbonView exists before anything uses it.
            InitializeComponent();
        }

        private void OnModule3Clicked(object sender, RoutedEventArgs e)
        {
            ((ShellViewModel)DataContext).Module3_SwitchEvent("Module3");
        }

        private void OnCloseViewClicked(object sender, RoutedEventArgs e)
        {
            ((ShellViewModel)DataContext).OnCloseViewClicked(((FrameworkElement)sender).DataContext);
        }
    }
}
