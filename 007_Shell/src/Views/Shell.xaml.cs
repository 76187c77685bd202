using System.Windows;
using System.Windows.Markup;

namespace Shell.Views
{
    public partial class Shell : Window
    {
        /// <summary>
        /// Deliberately holds no logic; modules contribute commands through the ribbon.
        /// </summary>
        public Shell()
        {
            // Must run first so MainRibbonView exists before anything uses it.
            InitializeComponent();
        }
    }
}
