/*
 * A MAUI view that holds an edit form's settings as bindable properties: the grid and item it
 * edits, paddings, check box colors, text font and decorations, and the font and offsets of error
 * text. Each CLR property only wraps GetValue and SetValue on its static BindableProperty, so
 * bindings, styles and code all reach the same store. Commit and UpdateValidation do no work of
 * their own; they pass through to whatever IEditFormController has been assigned, and do nothing
 * while it is null. The constructor creates an EditFormActualAppearance that is owned by this
 * view.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.ComponentModel;
using DevExpress.Maui.Core.Internal;
using System;
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Maui.Editors;
using DevExpress.Maui.Core;
using Microsoft.Maui;

namespace DevExpress.Maui.DataGrid {
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class EditFormView : View, IAppearanceOwner {
        /// <summary>
        /// Has an empty body, so calling it performs no work in this class.
        /// </summary>
        internal static void Init() {
        }

        /// <summary>
        /// The grid link and the item both default to null and use a one-way default binding mode,
        /// so values flow from a source into the view and not back.
        /// </summary>
        public static readonly BindableProperty DataGridViewProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, DataGridView?>("DataGridView", null, BindingMode.OneWay);
        public static readonly BindableProperty ItemProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, object?>("Item", null, BindingMode.OneWay);
        /// <summary>
        /// The check box colors default to DXColor.Default rather than to a concrete color.
        /// </summary>
        public static readonly BindableProperty CheckedCheckBoxColorProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, Color>("CheckedCheckBoxColor", DXColor.Default);
        public static readonly BindableProperty CheckBoxColorProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, Color>("CheckBoxColor", DXColor.Default);
        public static readonly BindableProperty PaddingProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, Thickness>(nameof(Padding), new Thickness());
        public static readonly BindableProperty ItemPaddingProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, Thickness>(nameof(ItemPadding), new Thickness());
        public static readonly BindableProperty FontColorProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, Color>(nameof(FontColor), DXColor.Default);
        /// <summary>
        /// A font size of 0 and an empty family are the defaults for both the main text and the
        /// error text.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, double>(nameof(FontSize), 0);
        public static readonly BindableProperty FontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, string>(nameof(FontFamily), String.Empty);
        public static readonly BindableProperty FontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, FontAttributes>(nameof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty ErrorFontColorProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, Color>(nameof(ErrorFontColor), DXColor.Default);
        public static readonly BindableProperty ErrorFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, double>(nameof(ErrorFontSize), 0);
        public static readonly BindableProperty ErrorFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, string>(nameof(ErrorFontFamily), String.Empty);
        public static readonly BindableProperty ErrorFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, FontAttributes>(nameof(ErrorFontAttributes), FontAttributes.None);
        /// <summary>
        /// The error text offsets default to 2 above and a minimum of 10 below; the other numeric
        /// settings default to 0.
        /// </summary>
        public static readonly BindableProperty ErrorTopOffsetProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, double>(nameof(ErrorTopOffset), 2);
        public static readonly BindableProperty ErrorMinBottomOffsetProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, double>(nameof(ErrorMinBottomOffset), 10);
        public static readonly BindableProperty TextDecorationsProperty = BindingUtils.Instance.CreateBindableProperty<EditFormView, TextDecorations>(nameof(TextDecorations), TextDecorations.None);

        /// <summary>
        /// Created once in the constructor with this view as its owner, and never replaced because
        /// the property has no setter.
        /// </summary>
        public EditFormActualAppearance ActualAppearance { get; }

        public EditFormView() {
            ActualAppearance = new EditFormActualAppearance(this);
        }

        public DataGridView? DataGridView {
            get { return (DataGridView?)GetValue(DataGridViewProperty); }
            set { SetValue(DataGridViewProperty, value); }
        }

        public object? Item {
            get { return GetValue(ItemProperty); }
            set { SetValue(ItemProperty, value); }
        }

        public Thickness Padding {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }

        public Thickness ItemPadding {
            get { return (Thickness)GetValue(ItemPaddingProperty); }
            set { SetValue(ItemPaddingProperty, value); }
        }

        public Color CheckBoxColor {
            get { return (Color)GetValue(CheckBoxColorProperty); }
            set { SetValue(CheckBoxColorProperty, value); }
        }

        public Color CheckedCheckBoxColor {
            get { return (Color)GetValue(CheckedCheckBoxColorProperty); }
            set { SetValue(CheckedCheckBoxColorProperty, value); }
        }

        public Color FontColor {
            get { return (Color)GetValue(FontColorProperty); }
            set { SetValue(FontColorProperty, value); }
        }

        /// <summary>
        /// FontSizeConverter lets XAML supply the size as a string, either a number or a named
        /// size, which is converted to a double.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public string FontFamily {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }
        
        public FontAttributes FontAttributes {
            get { return (FontAttributes)GetValue(FontAttributesProperty); }
            set { SetValue(FontAttributesProperty, value); }
        }

        public Color ErrorFontColor {
            get { return (Color)GetValue(ErrorFontColorProperty); }
            set { SetValue(ErrorFontColorProperty, value); }
        }

        [TypeConverter(typeof(FontSizeConverter))]
        public double ErrorFontSize {
            get { return (double)GetValue(ErrorFontSizeProperty); }
            set { SetValue(ErrorFontSizeProperty, value); }
        }

        public string ErrorFontFamily {
            get { return (string)GetValue(ErrorFontFamilyProperty); }
            set { SetValue(ErrorFontFamilyProperty, value); }
        }

        public FontAttributes ErrorFontAttributes {
            get { return (FontAttributes)GetValue(ErrorFontAttributesProperty); }
            set { SetValue(ErrorFontAttributesProperty, value); }
        }

        public double ErrorTopOffset {
            get { return (double)GetValue(ErrorTopOffsetProperty); }
            set { SetValue(ErrorTopOffsetProperty, value); }
        }

        public double ErrorMinBottomOffset {
            get { return (double)GetValue(ErrorMinBottomOffsetProperty); }
            set { SetValue(ErrorMinBottomOffsetProperty, value); }
        }

        public TextDecorations TextDecorations {
            get { return (TextDecorations)GetValue(TextDecorationsProperty); }
            set { SetValue(TextDecorationsProperty, value); }
        }

        /// <summary>
        /// A plain property rather than a bindable one, so setting it raises no property change
        /// notification.
        /// </summary>
        public EditRowViewModel? ViewModel { get; set; }

        /// <summary>
        /// Hidden from designers and code completion; it is the only target of Commit and
        /// UpdateValidation and may be null.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IEditFormController? EditFormController { get; set; }

        /// <summary>
        /// Uses a null-conditional call, so with no controller assigned nothing is committed and no
        /// exception is thrown.
        /// </summary>
        public void Commit() {
            EditFormController?.Commit();
        }

        /// <summary>
        /// Follows the same pass-through as Commit and asks the controller, when one is set, to
        /// update validation.
        /// </summary>
        public void UpdateValidation() {
            EditFormController?.UpdateValidation();
        }

        /// <summary>
        /// An explicit interface member with an empty body, so appearance or theme change
        /// notifications cause no action in this view.
        /// </summary>
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
        }
    }
}
