/*
 * Exposes an expander's expand, collapse and toggle actions as MAUI commands, each calling
 * SetIsExpanded on the owner with true as its second argument.
 */
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Core {
	public class DXExpanderCommands {
		public Command Expand { get; }
		public Command Collapse { get; }
		public Command ToggleExpandState { get; }
		DXExpander Owner { get; }
		public DXExpanderCommands(DXExpander owner) {
			Owner = owner;
			// Expand can execute only while collapsed and Collapse only while expanded;
			// ToggleExpandState has no condition.
			Expand = new Command(() => Owner.SetIsExpanded(true, true), () => !Owner.IsExpanded);
			Collapse = new Command(() => Owner.SetIsExpanded(false, true), () => Owner.IsExpanded);
			ToggleExpandState = new Command(() => Owner.SetIsExpanded(!Owner.IsExpanded, true));
		}
	}
}
