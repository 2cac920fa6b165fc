/*
 * Shared base for text-style grid columns: holds font and text options as bindable properties,
 * strips an EditBase editor down to a borderless in-cell look, and closes the editor when the user
 * completes input. Font properties and LineBreakMode report changes through
 * RaiseAfterPropertyChanged, while ClearIconVisibility and PlaceholderText do not. SubscribeEditor
 * attaches the completion handler and then hands the rest of the subscription to each subclass's
 * SubscribeEditorCore. The GetActual… helpers resolve each font setting by preferring a value set
 * on the column and otherwise falling back to ActualAppearance.
 */
namespace DevExpress.Maui.DataGrid {
	using System.ComponentModel;
	using DevExpress.Maui.Core;
	using DevExpress.Maui.Core.Internal;
	using DevExpress.Maui.Editors;
	using Microsoft.Maui;
	using Microsoft.Maui.Controls;
	using Microsoft.Maui.Graphics;
	public abstract class TextColumnBase : GridColumn {
		public static readonly BindableProperty FontColorProperty =
			BindingUtils.Instance.CreateBindableProperty<TextColumnBase, Color>("FontColor", DXColor.Default, BindingMode.TwoWay,
				propertyChanged: (x, o, n) => ((TextColumnBase)x).RaiseAfterPropertyChanged(nameof(FontColor)));
		public Color FontColor {
			get { return (Color)GetValue(FontColorProperty); }
			set { SetValue(FontColorProperty, value); }
		}
		/// <summary>
		/// A size left at its default of 0 counts as unset, so GetActuaFontSize falls back to
		/// ActualAppearance.FontSize until a size is assigned.
		/// </summary>
		public static readonly BindableProperty FontSizeProperty =
			BindingUtils.Instance.CreateBindableProperty<TextColumnBase, double>("FontSize", 0d, BindingMode.TwoWay,
				propertyChanged: (x, o, n) => ((TextColumnBase)x).RaiseAfterPropertyChanged(nameof(FontSize)));
		/// <summary>
		/// FontSizeConverter lets XAML supply either a number or a named size.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double FontSize {
			get { return (double)GetValue(FontSizeProperty); }
			set { SetValue(FontSizeProperty, value); }
		}
		public static readonly BindableProperty FontFamilyProperty =
			BindingUtils.Instance.CreateBindableProperty<TextColumnBase, string>("FontFamily", string.Empty, BindingMode.TwoWay,
				propertyChanged: (x, o, n) => ((TextColumnBase)x).RaiseAfterPropertyChanged(nameof(FontFamily)));
		public string FontFamily {
			get { return (string)GetValue(FontFamilyProperty); }
			set { SetValue(FontFamilyProperty, value); }
		}
		public static readonly BindableProperty FontAttributesProperty =
			BindingUtils.Instance.CreateBindableProperty<TextColumnBase, FontAttributes>("FontAttributes", FontAttributes.None, BindingMode.TwoWay,
				propertyChanged: (x, o, n) => ((TextColumnBase)x).RaiseAfterPropertyChanged(nameof(FontAttributes)));
		public FontAttributes FontAttributes {
			get { return (FontAttributes)GetValue(FontAttributesProperty); }
			set { SetValue(FontAttributesProperty, value); }
		}
		public static readonly BindableProperty TextDecorationsProperty =
			BindingUtils.Instance.CreateBindableProperty<TextColumnBase, TextDecorations>("TextDecorations", TextDecorations.None, BindingMode.TwoWay,
				propertyChanged: (x, o, n) => ((TextColumnBase)x).RaiseAfterPropertyChanged(nameof(TextDecorations)));
		public TextDecorations TextDecorations {
			get { return (TextDecorations)GetValue(TextDecorationsProperty); }
			set { SetValue(TextDecorationsProperty, value); }
		}
		public static readonly BindableProperty LineBreakModeProperty =
			BindingUtils.Instance.CreateBindableProperty<TextColumnBase, LineBreakMode>("LineBreakMode", LineBreakMode.WordWrap, BindingMode.TwoWay,
				propertyChanged: (x, o, n) => ((TextColumnBase)x).RaiseAfterPropertyChanged(nameof(LineBreakMode)));
		public LineBreakMode LineBreakMode {
			get { return (LineBreakMode)GetValue(LineBreakModeProperty); }
			set { SetValue(LineBreakModeProperty, value); }
		}
		public static readonly BindableProperty ClearIconVisibilityProperty =
			BindingUtils.Instance.CreateBindableProperty<TextColumnBase, IconVisibility>("ClearIconVisibility", IconVisibility.Auto, BindingMode.TwoWay);
		public IconVisibility ClearIconVisibility {
			get { return (IconVisibility)GetValue(ClearIconVisibilityProperty); }
			set { SetValue(ClearIconVisibilityProperty, value); }
		}
		public static readonly BindableProperty PlaceholderTextProperty =
			BindingUtils.Instance.CreateBindableProperty<TextColumnBase, string>("PlaceholderText", string.Empty, BindingMode.TwoWay);
		public string PlaceholderText {
			get { return (string)GetValue(PlaceholderTextProperty); }
			set { SetValue(PlaceholderTextProperty, value); }
		}
		/// <summary>
		/// The editor must derive from EditBase or the cast throws. Minimum height, borders, corner
		/// radius and icons are zeroed or hidden so the editor sits flush inside the cell. Padding
		/// and text color, size and family come from ActualAppearance rather than from the column's
		/// own font properties.
		/// </summary>
		protected override void SetupEditor(VisualElement editableView, bool isAutoRow) {
			EditBase edit = (EditBase)editableView;
			edit.BoxMinHeight = 0;
			edit.BoxPadding = ActualAppearance.Padding;
			edit.BorderThickness = 0;
			edit.FocusedBorderThickness = 0;
			edit.CornerRadius = 0;
			edit.IsStartIconVisible = false;
			edit.IsEndIconVisible = false;
			edit.IsErrorIconVisible = false;
			edit.TextHorizontalAlignment = HorizontalContentAlignment;
			edit.TextVerticalAlignment = VerticalContentAlignment;
			edit.VerticalOptions = LayoutOptions.Fill;
			edit.IconVerticalAlignment = LayoutAlignment.Center;
			edit.TextColor = ActualAppearance.FontColor;
			edit.TextFontSize = ActualAppearance.FontSize;
			edit.TextFontFamily = ActualAppearance.FontFamily;
			// Example: when isAutoRow is true the result is Never, even if ClearIconVisibility is
			// Always.
			edit.ClearIconVisibility = isAutoRow ? IconVisibility.Never : ClearIconVisibility;
			edit.PlaceholderText = PlaceholderText;
		}
		/// <summary>
		/// Sealed, so every subclass gets the Completed handler; subclass-specific handlers are
		/// added afterwards in SubscribeEditorCore.
		/// </summary>
		protected sealed override void SubscribeEditor(VisualElement editableView, bool isAutoRow) {
			((EditBase)editableView).Completed += OnEditorCompletedAction;
			SubscribeEditorCore(editableView, isAutoRow);
		}
		protected abstract void SubscribeEditorCore(VisualElement editableView, bool isAutoRow);
		/// <summary>
		/// Detaches itself before closing, so each subscription triggers at most one CloseEditor
		/// call, with true passed to the grid.
		/// </summary>
		protected virtual void OnEditorCompletedAction(object sender, System.EventArgs e) {
			((EditBase)sender).Completed -= OnEditorCompletedAction;
			Parent.CloseEditor(true);
		}
		/// <summary>
		/// IsSet tells an explicit value from the default: a column never assigned a color uses the
		/// appearance color, while one assigned any color, even DXColor.Default, keeps that color.
		/// </summary>
		internal Color GetActuaFontColor() {
			if(IsSet(FontColorProperty)) return FontColor;
			return ActualAppearance.FontColor;
		}
		/// <summary>
		/// Example: if FontSize was never assigned, this returns ActualAppearance.FontSize; if
		/// FontSize was assigned 14, it returns 14.
		/// </summary>
		internal double GetActuaFontSize() {
			if(IsSet(FontSizeProperty)) return FontSize;
			return ActualAppearance.FontSize;
		}
		/// <summary>
		/// Same rule: a family assigned on the column wins, even an empty string, and otherwise the
		/// appearance family is used.
		/// </summary>
		internal string GetActualFontFamily() {
			if(IsSet(FontFamilyProperty)) return FontFamily;
			return ActualAppearance.FontFamily;
		}
		/// <summary>
		/// Same rule for attributes: an explicitly assigned None still overrides the appearance's
		/// attributes.
		/// </summary>
		internal FontAttributes GetActualFontAttributes() {
			if(IsSet(FontAttributesProperty)) return FontAttributes;
			return ActualAppearance.FontAttributes;
		}
	}
}
