/*
 * Holds a row item, one swipe item and a default-action flag as bindable state. Each setter raises
 * PropertyChanged only when the value changes, with reference comparison for Item and SwipeItem.
 * The constructor assigns through those setters.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.DataGrid {
	public class SwipeItemData : NotificationObject {
		public SwipeItemData(GridSwipeItem swipeItem, object item) {
			Item = item;
			SwipeItem = swipeItem;
		}
		object? item;
		public object? Item {
			get { return item; }
			set {
				if(item != value) {
					item = value;
					OnPropertyChanged(nameof(Item));
				}
			}
		}
		GridSwipeItem? swipeItem;
		public GridSwipeItem? SwipeItem {
			get { return swipeItem; }
			set {
				if(swipeItem != value) {
					swipeItem = value;
					OnPropertyChanged(nameof(SwipeItem));
				}
			}
		}
		bool isDefaultActionActive;
		public bool IsDefaultActionActive {
			get { return isDefaultActionActive; }
			set {
				if(isDefaultActionActive != value) {
					isDefaultActionActive = value;
					OnPropertyChanged(nameof(IsDefaultActionActive));
				}
			}
		}
	}
}
