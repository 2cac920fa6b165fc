/*
 * Renders one collection item's text and styling from an ElementViewInfo, and can lay that content
 * out turned a quarter-turn counterclockwise. When the binding context changes, the view info's
 * values are copied onto the presenter, or cleared when there is none. With IsVertical set,
 * measure and arrange hand the base presenter swapped width and height and swap its answer back.
 * After each arrange, the content is rotated about its top-left corner and shifted down so it
 * fills the slot.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.CollectionView.Internal {
	public abstract class RotatableItemView : DXContentPresenter {
		/// <summary>
		/// A new IsVertical value invalidates the measure, because the width and height handed to
		/// the base presenter swap.
		/// </summary>
		public static readonly BindableProperty IsVerticalProperty = BindingUtils.Instance.CreateBindableProperty<RotatableItemView, bool>(nameof(IsVertical), default, BindingMode.OneWay, null, (x, oldValue, newValue) => {
			var view = (RotatableItemView)x;
			((IView)view).InvalidateMeasure();
		});
		internal static void Init() { }

		public bool IsVertical {
			get { return (bool)GetValue(IsVerticalProperty); }
			set { SetValue(IsVerticalProperty, value); }
		}

		protected override void OnBindingContextChanged() {
			base.OnBindingContextChanged();
			UpdateBindings(BindingContext as ElementViewInfo);
		}
		protected internal virtual void UpdateBindings(ElementViewInfo viewInfo) {
			if(viewInfo != null) {
				BackgroundColor = viewInfo.BackgroundColor;
				Padding = viewInfo.ContentPadding;
				Content = viewInfo.Text;
				TextColor = viewInfo.TextColor;
				FontAttributes = viewInfo.TextFontAttributes;
				FontFamily = viewInfo.TextFontFamily;
				FontSize = viewInfo.TextFontSize;
			} else {
				// With no view info, each property is reset to its default, including border color
				// and thickness, which the other branch never sets.
				ClearValue(BackgroundColorProperty);
				ClearValue(BorderColorProperty);
				ClearValue(BorderThicknessProperty);
				ClearValue(PaddingProperty);
				ClearValue(ContentProperty);
				ClearValue(TextColorProperty);
				ClearValue(FontAttributesProperty);
				ClearValue(FontFamilyProperty);
				ClearValue(FontSizeProperty);
			}
		}
		/// <summary>
		/// Example: vertical with constraints 100 wide and 40 high; the base measures against 40 by
		/// 100, and a result of 30 by 90 is returned as 90 by 30.
		/// </summary>
		protected override Size MeasureOverride(double widthConstraint, double heightConstraint) {
			if(IsVertical) {
				var size = base.MeasureOverride(heightConstraint, widthConstraint);
				return new Size(size.Height, size.Width);
			} else
				return base.MeasureOverride(widthConstraint, heightConstraint);
		}
		protected override Size ArrangeOverride(Rect rect) {
			var size = IsVertical ? base.ArrangeOverride(new Rect(rect.X, rect.Y, rect.Height, rect.Width)) : base.ArrangeOverride(rect);
			// Runs on every arrange, so the rotation follows each new slot height.
			Update(rect.Height);
			if(IsVertical)
				return new Size(size.Height, size.Width);
			else
				return size;
		}
		void Update(double height) {
			// With no content, the rotation state is left unchanged.
			if(Content == null) return;
			if(IsVertical) {
				// Rotating -90 degrees about the top-left corner leaves the content above the
				// slot; moving it down by the slot height brings it back inside.
				Rotation = -90;
				AnchorX = AnchorY = 0;
				TranslationY = height;
			} else {
				Rotation = 0;
				AnchorX = AnchorY = 0.5;
				TranslationY = 0;
			}
		}
	}
	public class DataItemView : RotatableItemView {
	}
}
