/*
 * Exports a WPF user control to MEF under a string contract name, and NonShared gives each import
 * its own new control instance.
 */
using Module2.ViewModels;
using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace Module2.Views
{
    /// <summary>
    /// A clone of the view
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export("SimpsonsViewClone")]
    public partial class SimpsonsViewClone : UserControl
    {
        [ImportingConstructor]
        public SimpsonsViewClone()
        {
            InitializeComponent();
            // Each control builds its own view model, so clones share no bound state.
            DataContext = new SimpsonViewModel();
        }
    }
}
