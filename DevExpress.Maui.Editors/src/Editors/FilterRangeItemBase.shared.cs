/*
 * Abstract base for range filter items that adds bindable editor styling: background, text, border
 * and focused border colors, font size and box mode. All are two-way properties. Colors default to
 * null, the font size to 0 and the box mode to Outlined. It also hides the base AllowTap behind a
 * read-only pass-through and returns null for AllowTapVirtualProperty.
 */
using System.ComponentModel;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public abstract class FilterRangeItemBase : FilterFormItemBase {
        public Color EditorBackgroundColor {
            get { return (Color)GetValue(EditorBackgroundColorProperty); }
            set { SetValue(EditorBackgroundColorProperty, value); }
        }
        public Color EditorTextColor {
            get { return (Color)GetValue(EditorTextColorProperty); }
            set { SetValue(EditorTextColorProperty, value); }
        }
        public Color EditorBorderColor {
            get { return (Color)GetValue(EditorBorderColorProperty); }
            set { SetValue(EditorBorderColorProperty, value); }
        }
        public Color EditorFocusedBorderColor {
            get { return (Color)GetValue(EditorFocusedBorderColorProperty); }
            set { SetValue(EditorFocusedBorderColorProperty, value); }
        }

        /// <summary>
        /// The FontSizeConverter lets string values from markup convert to the double.
        /// </summary>
        [TypeConverter(typeof(Microsoft.Maui.Controls.FontSizeConverter))]
        internal double EditorTextFontSize {
            get { return (double)GetValue(EditorTextFontSizeProperty); }
            set { SetValue(EditorTextFontSizeProperty, value); }
        }
        public BoxMode EditorBoxMode {
            get { return (BoxMode)GetValue(EditorBoxModeProperty); }
            set { SetValue(EditorBoxModeProperty, value); }
        }

        /// <summary>
        /// Read-only pass-through to the base value, hidden from editors.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool? AllowTap { get { return base.AllowTap; } }
        /// <summary>
        /// Returns null in place of a bindable property.
        /// </summary>
        protected override Microsoft.Maui.Controls.BindableProperty AllowTapVirtualProperty {
            get { return null; }
        }

        /// <summary>
        /// Protected, so only subclasses such as FilterNumericRangeItem can construct it.
        /// </summary>
        protected FilterRangeItemBase() { }

        static readonly BPRegistrar<FilterRangeItemBase> builder = new BPRegistrar<FilterRangeItemBase>();
        public static readonly Microsoft.Maui.Controls.BindableProperty EditorBackgroundColorProperty = builder.Create<Color>(nameof(EditorBackgroundColor), null,
            bindingMode: Microsoft.Maui.Controls.BindingMode.TwoWay);
        public static readonly Microsoft.Maui.Controls.BindableProperty EditorTextColorProperty = builder.Create<Color>(nameof(EditorTextColor), null,
            bindingMode: Microsoft.Maui.Controls.BindingMode.TwoWay);
        public static readonly Microsoft.Maui.Controls.BindableProperty EditorBorderColorProperty = builder.Create<Color>(nameof(EditorBorderColor), null,
            bindingMode: Microsoft.Maui.Controls.BindingMode.TwoWay);
        public static readonly Microsoft.Maui.Controls.BindableProperty EditorFocusedBorderColorProperty = builder.Create<Color>(nameof(EditorFocusedBorderColor), null,
            bindingMode: Microsoft.Maui.Controls.BindingMode.TwoWay);
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        internal static readonly Microsoft.Maui.Controls.BindableProperty EditorTextFontSizeProperty = builder.Create<double>(nameof(EditorTextFontSize), 0,
            bindingMode: Microsoft.Maui.Controls.BindingMode.TwoWay);
        /// <summary>
        /// Defaults to Outlined.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty EditorBoxModeProperty = builder.Create<BoxMode>(nameof(EditorBoxMode), BoxMode.Outlined,
            bindingMode: Microsoft.Maui.Controls.BindingMode.TwoWay);
    }
}
