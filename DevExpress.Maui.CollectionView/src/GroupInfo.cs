/*
 * Describes one group row of a ZenbeDor view: its item handle, caption, raw and text values,
 * header text and a collapsed flag. Setting IsCollapsed goes through SetProperty for change
 * notification, and its callback passes the new state to the owning view by ItemHandle, collapsing
 * on true and expanding on false. The constructor also fills the obsolete Value from the grouping
 * interval.
 */
using System;
using System.ComponentModel;
using DevExpress.Maui.Core;
using DevExpress.Maui.CollectionView.Internal;

namespace DevExpress.Maui.CollectionView {
	public class GroupInfo : NotifyPropertyChangedObject {
		readonly ZenbeDor collectionView;
		bool isCollapsed;
		public int ItemHandle { get; }
		public string GroupCaption { get; }
		public object GroupValue { get; }
		public string GroupValueText { get; }
		public string HeaderText { get; }
		public bool IsCollapsed {
			get { return isCollapsed; }
			set { this.SetProperty(ref isCollapsed, value, nameof(IsCollapsed), null, (oldV, newV) => { 
				if(newV)
					collectionView?.CollapseGroup(ItemHandle, true);
				else
					collectionView?.ExpandGroup(ItemHandle, true);
			}); }
		}

		public GroupInfo(ZenbeDor collectionView, int itemHandle, string groupCaption, object groupValue, string groupValueText, string headerText, bool isCollapsed, DataGroupInterval groupInterval) {
			this.collectionView = collectionView;
			ItemHandle = itemHandle;
			GroupCaption = groupCaption;
			GroupValue = groupValue;
			GroupValueText = groupValueText;
			HeaderText = headerText;
			// Assigned to the field rather than the property so that building a GroupInfo does not
			// call CollapseGroup or ExpandGroup on the view.
			this.isCollapsed = isCollapsed;
			SetValue(groupInterval);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use GroupValue or GroupValueText instead. This member is obsolete since v23.1 and may stop working in upcoming releases.")]
		public object Value { get; private set; }
		void SetValue(DataGroupInterval groupInterval) {
			// For Date, a DateTime is cut to its date part, so a value at 15:30 becomes midnight
			// of the same day, while any other type is kept unchanged. Text-based intervals take
			// GroupValueText. An interval not listed leaves Value null.
			switch (groupInterval) {
				case DataGroupInterval.Date:
					Value = GroupValue is DateTime date ? date.Date : GroupValue;
					break;
				case DataGroupInterval.DateMonth:
				case DataGroupInterval.DateYear:
				case DataGroupInterval.DateRange:
				case DataGroupInterval.Alphabetical:
				case DataGroupInterval.DisplayText:
					Value = GroupValueText;
					break;
				case DataGroupInterval.Value:
					Value = GroupValue;
					break;
			}
		}
	}
}
