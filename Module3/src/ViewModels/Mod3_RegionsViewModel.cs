/*
 * View model for the Module3 tab. The constructor fills Title, ModuleName and ViewTitle. View
 * creates a single Mod3_RegionsView on the first read and returns that same instance on every
 * later read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Common.Base;
using Module3.Views;

namespace Module3.ViewModels {
    public class Mod3_RegionsViewModel : ViewModelBase {
        private const string _staticViewTitle = "Mod3-StaticViewTitle";
        private FrameworkElement _view;
        private string _finalViewTitle;
        
        public Mod3_RegionsViewModel(string dynamicTitle) {
            // Set the Region Title
            Title = "Simple Business Objects";

            // Set the Module Name
            ModuleName = "Module3";

            // Set the Dynamic View Title
            ViewTitle = _staticViewTitle + "<->" + dynamicTitle;
        }
        
        #region View Titles
        #region Dynamic Views
        /// <summary>
        /// Built from the prefix, "&lt;-&gt;" and the constructor argument, so "DynamicTitle" gives
        /// "Mod3-StaticViewTitle&lt;-&gt;DynamicTitle"; setting it raises a change notice for
        /// "ViewTitle".
        /// </summary>
        public string ViewTitle {
            get { return _finalViewTitle; }
            private set {
                _finalViewTitle = value;
                NotifyPropertyChanged("ViewTitle");
            }
        }
        #endregion //Dynamic Views
        #endregion //View Titles
        
        #region View
        public FrameworkElement View {
            get {
                if (_view == null) {
                    _view = new Mod3_RegionsView();
                }
                else {
                    // An element can have only one visual parent, so clearing the old
                    // ContentPresenter's Content frees the cached view before another presenter
                    // shows it.
                    ContentPresenter parentPresenter = VisualTreeHelper.GetParent(_view) as ContentPresenter;
                    if (parentPresenter != null) {
                        parentPresenter.Content = null;
                    }
                }
                return _view;
            }
        }
        #endregion //View
    } //End: class Mod3_RegionsViewModel
} //End: namespace Module3.ViewModels
