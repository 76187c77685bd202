/*
 * Routes two Prism events to one tab in TabControlRegion. A switch event runs SimpleDisplayView,
 * which looks the tab up by the name "Module3", creates and adds a Mod3_RegionsViewModel under
 * that name when none is found, and then activates it. A close event naming "Module3" removes that
 * entry again. The static _viewCloseMeLater is shared by every instance and holds the last tab
 * object found or created.
 */
using System;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Unity;
using Common.Events;

namespace Module3.Controllers {
    /// <summary>
    /// Opens one "Module3" tab in "TabControlRegion" on a switch event and removes it on a close event; at
    /// most one such tab is kept because the region is searched by that name first.
    /// </summary>
    public  class Controller1 {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;
        private static object _viewCloseMeLater;
       
        public Controller1(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _container = container;
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            
            // The true argument keeps a strong reference to the handler, so the subscription alone
            // keeps this controller alive and receiving events.
            _eventAggregator.GetEvent<Module3_SwitchEvent>().Subscribe(SwitchViewEventHandler, true);
            _eventAggregator.GetEvent<CloseViewEvent>().Subscribe(CloseViewEventHandler, true);
        }
        
        private void CloseViewEventHandler(string viewName)
        {
            // Other names are ignored; a null name throws here because Equals is called on it.
            if (viewName.Equals("Module3"))
            {
                IRegion tabRegion = _regionManager.Regions["TabControlRegion"];
                object viewToRemove = tabRegion.GetView(viewName);

                if (viewToRemove != null)
                {
                    tabRegion.Remove(viewToRemove);
                    _viewCloseMeLater = null;
                }
            }
        }
        
        /// <summary>
        /// The payload is not used; every switch event leads to the same tab.
        /// </summary>
        private void SwitchViewEventHandler(string viewName)
        {
            SimpleDisplayView();
        }
        
        private void SimpleDisplayView()
        {
            string prevRegionNode = "";
            IRegion homeRegion = _regionManager.Regions["TabControlRegion"];
            IRegionManager scopedRegionManager = null;
            string viewName = "Module3";

            // Reading the region first, rather than relying on the static field, means a tab
            // removed from the region gets recreated instead of reactivated.
            _viewCloseMeLater = homeRegion.GetView(viewName);

            foreach (IRegion singleRegion in _regionManager.Regions)
                prevRegionNode = singleRegion.Name;
            foreach (object singleView in homeRegion.Views)
                if (singleView != null)
                    prevRegionNode = singleView.ToString();

            if (homeRegion.Views.Contains(_viewCloseMeLater))
            {
                prevRegionNode = "found the view";
            }

            if (_viewCloseMeLater == null)
            {
                _viewCloseMeLater = new ViewModels.Mod3_RegionsViewModel("DynamicTitle");
                // GetView and CloseViewEventHandler later look the tab up by this name.
                scopedRegionManager = homeRegion.Add(_viewCloseMeLater, viewName);
                homeRegion.Activate(_viewCloseMeLater);
            }
            else
            {
                homeRegion.Activate(_viewCloseMeLater);
            }
        }
    }
}
