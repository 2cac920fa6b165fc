/*
 * Group header view that adds an expand/collapse arrow icon on the right, tinted with the theme's
 * outline color, with text centered vertically. The arrow image follows the group's IsCollapsed
 * state, and these settings are cleared along with the base values when there is no view info.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core;
using Microsoft.Maui;

namespace DevExpress.Maui.CollectionView.Internal {
	public class GroupItemView : RotatableItemView {
		protected internal override void UpdateBindings(ElementViewInfo viewInfo) {
			base.UpdateBindings(viewInfo);
			if(viewInfo != null) {
				// The cast throws if the view info is not a GroupItemViewInfo.
				Icon = ((GroupItemViewInfo)viewInfo).IsCollapsed ? ImageSource.FromFile("arrow_group_down") : ImageSource.FromFile("arrow_group_up");
				IconColor = ThemeManager.Theme.Scheme.Outline;
				IconPlacement = DevExpress.Maui.Core.Dock.Right;
				TextVerticalAlignment = TextAlignment.Center;
			} else {
				ClearValue(IconProperty);
				ClearValue(IconColorProperty);
				ClearValue(IconPlacementProperty);
				ClearValue(TextVerticalAlignmentProperty);
			}
		}
	}
}
