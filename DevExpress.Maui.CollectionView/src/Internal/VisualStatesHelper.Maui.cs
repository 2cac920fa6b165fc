/*
 * Makes sure an element's visual state groups contain states named "Normal" and "Selected", and
 * creates empty ones for any that are missing.
 */
namespace DevExpress.Maui.CollectionView.Internal {
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Internals;

    public class VisualStatesHelper {
        public const string NormalStateName = "Normal";
        public const string SelectedStateName = "Selected";
        public static void UpdateState(VisualElement element) {
            bool normalHasState = false;
            bool selectedHasState = false;
            // Every group is searched, so the two states may sit in different groups.
            var groups = VisualStateManager.GetVisualStateGroups(element);
            if(groups != null) {
                foreach(var group in groups) {
                    foreach(var state in group.States) {
                        normalHasState = normalHasState || state.Name == NormalStateName;
                        selectedHasState = selectedHasState || state.Name == SelectedStateName;
                    }
                    // The search stops once both names are found.
                    if(normalHasState && selectedHasState)
                        break;
                }
            }
            // The new list replaces the element's groups, so it holds only the added states. For
            // example, if "Normal" exists but "Selected" does not, the element ends up with one
            // group holding only "Selected".
            if(!normalHasState || !selectedHasState) {
                var list = new VisualStateGroupList(true);
                var doGroup = new VisualStateGroup() { TargetType = element.GetType() };
                if(!normalHasState)
                    doGroup.States.Add(new VisualState() { Name = NormalStateName });
                if(!selectedHasState) {
                    var selectedState = new VisualState() { Name = SelectedStateName };
                    doGroup.States.Add(selectedState);
                }
                list.Add(doGroup);
                VisualStateManager.SetVisualStateGroups(element, list);
            }
        }
    }
}
