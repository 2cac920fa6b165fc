/*
 * Holds the text and style values shown by one collection element and raises change notifications
 * through SetProperty whenever one of them actually changes. The item handle is fixed at
 * construction. UpdateAppearance fills the style values from an appearance object, picking the
 * item, selected-item or group set by the element kind. RotatableItemView.UpdateBindings copies
 * these values onto the view whenever its binding context changes.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.CollectionView.Internal {
	public abstract class ElementViewInfo : NotifyPropertyChangedObject {
		protected ElementViewInfo(string text, int itemHandle) {
			// The field is written directly, so construction raises no change notification.
			this.text = text;
			ItemHandle = itemHandle;
		}
		public int ItemHandle { get; }

		Microsoft.Maui.Graphics.Color backgroundColor;
		public Microsoft.Maui.Graphics.Color BackgroundColor {
			get => backgroundColor;
			set => SetProperty(ref backgroundColor, value);
		}
		Thickness contentPadding; 
		public Thickness ContentPadding {
			get => contentPadding;
			set => SetProperty(ref contentPadding, value);
		}

		Microsoft.Maui.Graphics.Color textColor;
		public Microsoft.Maui.Graphics.Color TextColor {
			get => textColor;
			set => SetProperty(ref textColor, value);
		}

		FontAttributes textFontAttributes;
		public FontAttributes TextFontAttributes {
			get => textFontAttributes;
			set => SetProperty(ref textFontAttributes, value);
		}

		string textFontFamily;
		public string TextFontFamily {
			get => textFontFamily;
			set => SetProperty(ref textFontFamily, value);
		}

		double textFontSize;
		public double TextFontSize {
			get => textFontSize;
			set => SetProperty(ref textFontSize, value);
		}

		string text;
		public string Text {
			get => text;
			set => SetProperty(ref text, value);
		}

		/// <summary>
		/// Each assignment notifies only when the value differs. An ItemViewType matching none of
		/// the three cases leaves every value unchanged.
		/// </summary>
		internal virtual void UpdateAppearance(ZenbeDorActualAppearance appearance, ItemViewType itemViewType) {
			switch (itemViewType) {
				case ItemViewType.Item:
					BackgroundColor = appearance.ItemBackgroundColor;
					ContentPadding = appearance.ItemContentPadding;
					TextColor = appearance.ItemTextColor;
					TextFontAttributes = appearance.ItemFontAttributes;
					TextFontFamily = appearance.ItemFontFamily;
					TextFontSize = appearance.ItemFontSize;
					break;
				// Selected items draw every style value from their own selected-item set, not from
				// the plain item values.
				case ItemViewType.SelectedItem:
					BackgroundColor = appearance.SelectedItemBackgroundColor;
					ContentPadding = appearance.SelectedItemContentPadding;
					TextColor = appearance.SelectedItemTextColor;
					TextFontAttributes = appearance.SelectedItemFontAttributes;
					TextFontFamily = appearance.SelectedItemFontFamily;
					TextFontSize = appearance.SelectedItemFontSize;
					break;
				// Group headers take the group set; GroupItemViewInfo then adds the caption
				// margin.
				case ItemViewType.Group:
					BackgroundColor = appearance.GroupItemBackgroundColor;
					ContentPadding = appearance.GroupItemContentPadding;
					TextColor = appearance.GroupItemTextColor;
					TextFontAttributes = appearance.GroupItemFontAttributes;
					TextFontFamily = appearance.GroupItemFontFamily;
					TextFontSize = appearance.GroupItemFontSize;
					break;
			}
		}
	}
}
