/*
 * Prism event with a string payload; Controller1 subscribes to it to open or activate its tab.
 */
using Microsoft.Practices.Prism.Events;

namespace Module3 {
    public class Module3_SwitchEvent: CompositePresentationEvent<string> {
      
        private string _viewName;

        public string ViewName {
            get { return _viewName; }
            set { _viewName = value; }
        }

    }
}
