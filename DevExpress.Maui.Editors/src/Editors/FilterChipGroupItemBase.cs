/*
 * Shared base for filter form items that show the values of one field as a group of chips, backed
 * by a FilterListModelBase. The filter-data properties (sort mode, value counts, out-of-filter
 * values, value and display members, filter mode and items source) each call SyncModel when they
 * change, and SyncModelCore copies them onto the model. The chip color, corner radius, font size
 * and box mode properties have no change callback, so changing them never triggers a sync.
 * GetCustomDisplayText is protected for derived items: it raises CustomDisplayText with one reused
 * args object so a handler can replace a chip's text.
 */
namespace DevExpress.Maui.Editors {
    using System;
    using System.ComponentModel;
    using DevExpress.Data.Filtering;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;
    using global::Microsoft.Maui.Controls;
    using global::Microsoft.Maui.Graphics;

    /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="class"]/*' />
    public abstract class FilterChipGroupItemBase : FilterFormItemBase {
        /// <summary>
        /// Created on the first read of CustomDisplayTextEventArgs and then reused for every
        /// CustomDisplayText raise; it stays null until the event is raised with at least one
        /// handler attached.
        /// </summary>
        FilterElementCustomDisplayTextEventArgs customDisplayTextEventArgs;
#pragma warning disable format
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="FilterValuesSortMode"]/*' />
        public FilterValuesSortMode FilterValuesSortMode { get => (FilterValuesSortMode)GetValue(FilterValuesSortModeProperty); set => SetValue(FilterValuesSortModeProperty, value); }
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ShowValueCounts"]/*' />
        public bool ShowValueCounts { get => (bool)GetValue(ShowValueCountsProperty); set => SetValue(ShowValueCountsProperty, value); }
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ShowValuesOutOfFilter"]/*' />
        public bool ShowValuesOutOfFilter { get => (bool)GetValue(ShowValuesOutOfFilterProperty); set => SetValue(ShowValuesOutOfFilterProperty, value); }
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ValueMember"]/*' />
        public string ValueMember { get => (string)GetValue(ValueMemberProperty); set => SetValue(ValueMemberProperty, value); }
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="DisplayMember"]/*' />
        public string DisplayMember { get => (string)GetValue(DisplayMemberProperty); set => SetValue(DisplayMemberProperty, value); }
#pragma warning restore format
        /// <summary>
        /// Internal; its change callback syncs the model, but SyncModelCore forwards it only after
        /// it has been set explicitly, and otherwise the model gets null.
        /// </summary>
        internal DataFilterMode FilterMode { get => (DataFilterMode)GetValue(FilterModeProperty); set => SetValue(FilterModeProperty, value); }
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ItemsSource"]/*' />
        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
#pragma warning disable format
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipTextColor"]/*' />
        public Color ChipTextColor { get => (Color)GetValue(ChipTextColorProperty); set => SetValue(ChipTextColorProperty, value); }
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipBackgroundColor"]/*' />
        public Color ChipBackgroundColor { get => (Color)GetValue(ChipBackgroundColorProperty); set => SetValue(ChipBackgroundColorProperty, value); }
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipBorderColor"]/*' />
        public Color ChipBorderColor { get => (Color)GetValue(ChipBorderColorProperty); set => SetValue(ChipBorderColorProperty, value); }

        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipSelectedTextColor"]/*' />
        public Color ChipSelectedTextColor { get => (Color)GetValue(ChipSelectedTextColorProperty); set => SetValue(ChipSelectedTextColorProperty, value); }
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipSelectedBackgroundColor"]/*' />
        public Color ChipSelectedBackgroundColor { get => (Color)GetValue(ChipSelectedBackgroundColorProperty); set => SetValue(ChipSelectedBackgroundColorProperty, value); }
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipSelectedBorderColor"]/*' />
        public Color ChipSelectedBorderColor { get => (Color)GetValue(ChipSelectedBorderColorProperty); set => SetValue(ChipSelectedBorderColorProperty, value); }

        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipCornerRadius"]/*' />
        public CornerRadius ChipCornerRadius { get => (CornerRadius)GetValue(ChipCornerRadiusProperty); set => SetValue(ChipCornerRadiusProperty, value); }
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipFontSize"]/*' />
        [TypeConverter(typeof(FontSizeConverter))]
        public double ChipFontSize { get => (double)GetValue(ChipFontSizeProperty); set => SetValue(ChipFontSizeProperty, value); }
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="BoxMode"]/*' />
        public BoxMode BoxMode { get => (BoxMode)GetValue(BoxModeProperty); set => SetValue(BoxModeProperty, value); }
#pragma warning restore format
        /// <summary>
        /// Registrar that builds this class's bindable properties from property lambdas. Where a
        /// third argument is given, it is the change callback, called with the instance, old value
        /// and new value, and here it is always SyncModel.
        /// </summary>
        static readonly BPRegistrar<FilterChipGroupItemBase> builder = new();
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="FilterValuesSortModeProperty"]/*' />
#pragma warning disable MA0018 // Do not declare static members on generic types
        public static readonly BindableProperty FilterValuesSortModeProperty = builder.Create(x => x.FilterValuesSortMode, FilterValuesSortMode.Data,
            (x, ov, nv) => x.SyncModel());
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ShowValueCountsProperty"]/*' />
        public static readonly BindableProperty ShowValueCountsProperty = builder.Create(x => x.ShowValueCounts, false,
           (x, ov, nv) => x.SyncModel());
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ShowValuesOutOfFilterProperty"]/*' />
        public static readonly BindableProperty ShowValuesOutOfFilterProperty = builder.Create(x => x.ShowValuesOutOfFilter, false, 
            (x, ov, nv) => x.SyncModel());
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ValueMemberProperty"]/*' />
        public static readonly BindableProperty ValueMemberProperty = builder.Create(x => x.ValueMember, (string)null,
           (x, ov, nv) => x.SyncModel());
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="DisplayMemberProperty"]/*' />
        public static readonly BindableProperty DisplayMemberProperty = builder.Create(x => x.DisplayMember, (string)null,
           (x, ov, nv) => x.SyncModel());
        /// <summary>
        /// The Include default is what the getter returns while the property is unset, yet
        /// SyncModelCore still sends null to the model until a value is assigned.
        /// </summary>
        internal static readonly BindableProperty FilterModeProperty = builder.Create(x => x.FilterMode, DataFilterMode.Include,
           (x, ov, nv) => x.SyncModel());
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ItemsSourceProperty"]/*' />
        public static readonly BindableProperty ItemsSourceProperty = builder.Create(x => x.ItemsSource, (object)null,
           (x, ov, nv) => x.SyncModel());

        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipTextColorProperty"]/*' />
        public static readonly BindableProperty ChipTextColorProperty = builder.Create<Color>(x => x.ChipTextColor);
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipBackgroundColorProperty"]/*' />
        public static readonly BindableProperty ChipBackgroundColorProperty = builder.Create<Color>(x => x.ChipBackgroundColor);
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipBorderColorProperty"]/*' />
        public static readonly BindableProperty ChipBorderColorProperty = builder.Create<Color>(x => x.ChipBorderColor);

        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipSelectedTextColorProperty"]/*' />
        public static readonly BindableProperty ChipSelectedTextColorProperty = builder.Create(x => x.ChipSelectedTextColor, DXColor.Default);
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipSelectedBackgroundColorProperty"]/*' />
        public static readonly BindableProperty ChipSelectedBackgroundColorProperty = builder.Create(x => x.ChipSelectedBackgroundColor, DXColor.Default);
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipSelectedBorderColorProperty"]/*' />
        public static readonly BindableProperty ChipSelectedBorderColorProperty = builder.Create(x => x.ChipSelectedBorderColor, DXColor.Default);

        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipCornerRadiusProperty"]/*' />
        public static readonly BindableProperty ChipCornerRadiusProperty = builder.Create(x => x.ChipCornerRadius);
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="ChipFontSizeProperty"]/*' />
        public static readonly BindableProperty ChipFontSizeProperty = builder.Create(x => x.ChipFontSize);
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="BoxModeProperty"]/*' />
        public static readonly BindableProperty BoxModeProperty = builder.Create(x => x.BoxMode, BoxMode.Outlined);
#pragma warning restore MA0018 // Do not declare static members on generic types
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="FilterModel"]/*' />
        public new FilterListModelBase FilterModel => (FilterListModelBase)base.FilterModel;
        /// <include file='../api/DevExpress.Maui.Editors.FilterChipGroupItemBase.xml' path='Docs/Member[@name="CustomDisplayText"]/*' />
        public event EventHandler<FilterElementCustomDisplayTextEventArgs> CustomDisplayText;
        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool? AllowTap => base.AllowTap;

        /// <summary>
        /// Supplies no bindable property for the base tap setting; AllowTap above is read-only and
        /// hidden from editors, so this item offers no way to set it.
        /// </summary>
        protected override BindableProperty AllowTapVirtualProperty => null;

        /// <summary>
        /// Handlers receive this same instance on every raise, refilled by Set each time, so a
        /// handler must not keep it and read it after its call returns.
        /// </summary>
        FilterElementCustomDisplayTextEventArgs CustomDisplayTextEventArgs {
            get => customDisplayTextEventArgs ??= new FilterElementCustomDisplayTextEventArgs();
        }

        /// <summary>
        /// Protected, so only derived item types can be constructed.
        /// </summary>
        protected FilterChipGroupItemBase() { }

        /// <summary>
        /// Runs the base sync first, then writes this item's settings onto FilterModel. Because
        /// FilterModel casts the base model, the model created for a derived item must be a
        /// FilterListModelBase, or the cast throws InvalidCastException.
        /// </summary>
        internal override void SyncModelCore() {
            base.SyncModelCore();
            // Sort mode and value counts are copied unconditionally, so their defaults (Data and
            // false) reach the model even when they were never set.
            FilterModel.FilterValuesSortMode = FilterValuesSortMode;
            FilterModel.ShowValueCounts = ShowValueCounts;
            // The remaining settings go through IsSet, and an unset property is sent as null
            // rather than its default, which lets the model tell "not specified" apart from an
            // explicit value. Example: with ShowValuesOutOfFilter never assigned, the getter
            // returns false but the model receives null; once it is set to false, the model
            // receives false.
            FilterModel.FilterMode = IsSet(FilterModeProperty) ? FilterMode : null;
            FilterModel.ShowValuesOutOfFilter = IsSet(ShowValuesOutOfFilterProperty) ? ShowValuesOutOfFilter : null;
            FilterModel.ValueMember = IsSet(ValueMemberProperty) ? ValueMember : null;
            FilterModel.DisplayMember = IsSet(DisplayMemberProperty) ? DisplayMember : null;
            FilterModel.ItemsSource = IsSet(ItemsSourceProperty) ? ItemsSource : null;
        }
        /// <summary>
        /// Returns the text to show for one value. With no subscribers it returns displayText
        /// unchanged and never creates the args object. Otherwise it loads the field name, value
        /// and text into the shared args, raises the event synchronously and returns the args'
        /// DisplayText as the handlers left it. For example, value 5 with text "5" and a handler
        /// that sets DisplayText to "five" yields "five".
        /// </summary>
        protected string GetCustomDisplayText(object value, string displayText) {
            if(CustomDisplayText == null) return displayText;
            CustomDisplayTextEventArgs.Set(FieldName, value, displayText);
            CustomDisplayText(this, CustomDisplayTextEventArgs);
            return CustomDisplayTextEventArgs.DisplayText;
        }
    }
}
