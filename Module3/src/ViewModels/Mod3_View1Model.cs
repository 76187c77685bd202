/*
 * Empty view model deriving from ViewModelBase; it adds no state or behavior.
 */
using Common.Base;

namespace Module3.ViewModels {
    public class Mod3_View1Model : ViewModelBase {
        public Mod3_View1Model() {
        }
    }
}
