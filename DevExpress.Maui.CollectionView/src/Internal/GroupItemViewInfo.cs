/*
 * View info for a group header, wrapping a GroupInfo that supplies the header text, item handle,
 * group value and collapsed state. IsCollapsed reads and writes straight through to the GroupInfo
 * and raises no change notification.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.CollectionView.Internal {
	public class GroupItemViewInfo : ElementViewInfo {
		readonly GroupInfo groupInfo;
		public GroupItemViewInfo(GroupInfo groupInfo) : base(groupInfo.HeaderText, groupInfo.ItemHandle) {
			this.groupInfo = groupInfo;
		}
		internal object Value => groupInfo.Value;
		internal GroupInfo GroupInfo => groupInfo;
		public bool IsCollapsed {
			get => groupInfo.IsCollapsed;
			set => groupInfo.IsCollapsed = value;
		}
		Thickness captionMargin;
		public Thickness CaptionMargin { 
			get => captionMargin; 
			set => SetProperty(ref captionMargin, value);
		}

		internal override void UpdateAppearance(ZenbeDorActualAppearance appearance, ItemViewType itemViewType) {
			base.UpdateAppearance(appearance, itemViewType);

			// The caption margin changes only when the element is styled as a group.
			if (itemViewType == ItemViewType.Group)
				CaptionMargin = appearance.GroupItemCaptionMargin;
		}
	}
}
