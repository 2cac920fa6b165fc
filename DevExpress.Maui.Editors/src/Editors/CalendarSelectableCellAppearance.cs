/*
 * Extends the common calendar cell settings with eleven bindable properties: six for selected
 * cells, including an ellipse background, and five for disabled cells, which have no ellipse
 * color. Each CLR property forwards to GetValue or SetValue with a cast to its type, and all are
 * registered once in the static constructor, one-way, with RaiseChanged passed for each. The class
 * is abstract with a protected constructor, so only derived settings such as the day, month and
 * year cell appearances are created.
 */
using System.ComponentModel;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Calendar cell settings with the selected and disabled states on top of the common ones; null and 0 mean "not set".
    /// </summary>
    public abstract class CalendarSelectableCellAppearance : CalendarCellAppearance {
        /// <summary>
        /// Separate from the registrar in CalendarDayCellAppearance; each registrar is typed to the
        /// class whose properties it creates.
        /// </summary>
        static readonly BPRegistrar<CalendarSelectableCellAppearance> registrar;

        public static readonly BindableProperty SelectedBackgroundColorProperty;
        public static readonly BindableProperty SelectedEllipseBackgroundColorProperty;
        public static readonly BindableProperty SelectedTextColorProperty;
        public static readonly BindableProperty SelectedFontFamilyProperty;
        public static readonly BindableProperty SelectedFontSizeProperty;
        public static readonly BindableProperty SelectedFontAttributesProperty;
        public static readonly BindableProperty DisabledBackgroundColorProperty;
        public static readonly BindableProperty DisabledTextColorProperty;
        public static readonly BindableProperty DisabledFontFamilyProperty;
        public static readonly BindableProperty DisabledFontSizeProperty;
        public static readonly BindableProperty DisabledFontAttributesProperty;

        /// <summary>
        /// The getter casts rely on each property being registered with the matching type in the
        /// static constructor; a mismatch would throw InvalidCastException on read, while a null
        /// color casts to Color without error.
        /// </summary>
        public Color SelectedBackgroundColor {
            get => (Color)GetValue(SelectedBackgroundColorProperty);
            set => SetValue(SelectedBackgroundColorProperty, value);
        }

        public Color SelectedEllipseBackgroundColor {
            get => (Color)GetValue(SelectedEllipseBackgroundColorProperty);
            set => SetValue(SelectedEllipseBackgroundColorProperty, value);
        }

        public Color SelectedTextColor {
            get => (Color)GetValue(SelectedTextColorProperty);
            set => SetValue(SelectedTextColorProperty, value);
        }

        public string SelectedFontFamily {
            get => (string)GetValue(SelectedFontFamilyProperty);
            set => SetValue(SelectedFontFamilyProperty, value);
        }

        /// <summary>
        /// Same converter as the other calendar font sizes, so XAML may give a named size here too.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double SelectedFontSize {
            get => (double)GetValue(SelectedFontSizeProperty);
            set => SetValue(SelectedFontSizeProperty, value);
        }

        public FontAttributes SelectedFontAttributes {
            get => (FontAttributes)GetValue(SelectedFontAttributesProperty);
            set => SetValue(SelectedFontAttributesProperty, value);
        }

        public Color DisabledBackgroundColor {
            get => (Color)GetValue(DisabledBackgroundColorProperty);
            set => SetValue(DisabledBackgroundColorProperty, value);
        }

        public Color DisabledTextColor {
            get => (Color)GetValue(DisabledTextColorProperty);
            set => SetValue(DisabledTextColorProperty, value);
        }

        public string DisabledFontFamily {
            get => (string)GetValue(DisabledFontFamilyProperty);
            set => SetValue(DisabledFontFamilyProperty, value);
        }

        [TypeConverter(typeof(FontSizeConverter))]
        public double DisabledFontSize {
            get => (double)GetValue(DisabledFontSizeProperty);
            set => SetValue(DisabledFontSizeProperty, value);
        }

        public FontAttributes DisabledFontAttributes {
            get => (FontAttributes)GetValue(DisabledFontAttributesProperty);
            set => SetValue(DisabledFontAttributesProperty, value);
        }

        protected CalendarSelectableCellAppearance() : base() { }

        /// <summary>
        /// Fills every static readonly property field; being readonly, they can be assigned only
        /// here, and the registrar has to exist before the first Create call.
        /// </summary>
        static CalendarSelectableCellAppearance() {
            registrar = new BPRegistrar<CalendarSelectableCellAppearance>();
            // Arguments: the name via nameof, so renaming the CLR property renames the bindable
            // one too; the default value; RaiseChanged; two nulls; and one-way as the default
            // binding mode.
            SelectedBackgroundColorProperty = registrar.Create<Color>(nameof(SelectedBackgroundColor), null, RaiseChanged, null, null, BindingMode.OneWay);
            SelectedEllipseBackgroundColorProperty = registrar.Create<Color>(nameof(SelectedEllipseBackgroundColor), null, RaiseChanged, null, null, BindingMode.OneWay);
            SelectedTextColorProperty = registrar.Create<Color>(nameof(SelectedTextColor), null, RaiseChanged, null, null, BindingMode.OneWay);
            SelectedFontFamilyProperty = registrar.Create<string>(nameof(SelectedFontFamily), null, RaiseChanged, null, null, BindingMode.OneWay);
            // Sizes start at 0d, the value the class summary treats as not set; attributes start
            // at FontAttributes.None.
            SelectedFontSizeProperty = registrar.Create<double>(nameof(SelectedFontSize), 0d, RaiseChanged, null, null, BindingMode.OneWay);
            SelectedFontAttributesProperty = registrar.Create<FontAttributes>(nameof(SelectedFontAttributes), FontAttributes.None, RaiseChanged, null, null, BindingMode.OneWay);
            // The disabled registrations mirror the selected ones except that there is no ellipse
            // color.
            DisabledBackgroundColorProperty = registrar.Create<Color>(nameof(DisabledBackgroundColor), null, RaiseChanged, null, null, BindingMode.OneWay);
            DisabledTextColorProperty = registrar.Create<Color>(nameof(DisabledTextColor), null, RaiseChanged, null, null, BindingMode.OneWay);
            DisabledFontFamilyProperty = registrar.Create<string>(nameof(DisabledFontFamily), null, RaiseChanged, null, null, BindingMode.OneWay);
            DisabledFontSizeProperty = registrar.Create<double>(nameof(DisabledFontSize), 0d, RaiseChanged, null, null, BindingMode.OneWay);
            DisabledFontAttributesProperty = registrar.Create<FontAttributes>(nameof(DisabledFontAttributes), FontAttributes.None, RaiseChanged, null, null, BindingMode.OneWay);
        }
    }
}
