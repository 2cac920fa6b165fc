/*
 * Exposes the bindable settings of a list-style filter item and copies the data-related ones into
 * a list filter model, while appearance settings only raise a change notification for
 * ActualAppearance. Every data property's change callback calls SyncModel, and SyncModelCore then
 * pushes the current values into FilterModel. Values that were never set are passed as null rather
 * than as their defaults. Display text can be rewritten by CustomDisplayText handlers through
 * GetCustomDisplayText, which derived items hand to the models they create. The placeholder shown
 * in the search editor is resolved into a read-only property from either the explicit text or a
 * localized fallback.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using System;
using System.Text;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;


namespace DevExpress.Maui.Editors {
    using DevExpress.Maui.Core.Internal;
    using System;
    using System.ComponentModel;
    using System.Text;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using DevExpress.Maui.Editors.Internal;
    using Microsoft.Maui.Graphics;
    public abstract class FilterListItemBase : FilterItemBase {
        /// <summary>
        /// Registrar typed to this class, so each change callback below receives the item as a
        /// FilterListItemBase and can call its private members.
        /// </summary>
        static readonly BPRegistrar<FilterListItemBase> builder = new();
        /// <summary>
        /// Declared with new, so this registration hides the inherited field of the same name for
        /// code that reaches it through this type.
        /// </summary>
        public static new readonly BindableProperty ItemContentTemplateProperty = builder.Create<DataTemplate>("ItemContentTemplate");
        /// <summary>
        /// Data-related properties up to ItemsSource all resynchronize the filter model whenever
        /// their value changes.
        /// </summary>
        public static readonly BindableProperty FilterValuesSortModeProperty = builder.Create<
            FilterValuesSortMode>("FilterValuesSortMode", FilterValuesSortMode.None, (x,ov,nv) => x.SyncModel());
        public static readonly BindableProperty ShowValueCountsProperty = builder.Create<
            bool>("ShowValueCounts", true, (x, ov, nv) => x.SyncModel());
        public static readonly BindableProperty ShowValuesOutOfFilterProperty = builder.Create<
            bool>("ShowValuesOutOfFilter", false, (x,ov,nv) => x.SyncModel());
        public static readonly BindableProperty ValueMemberProperty = builder.Create<string?>("ValueMember",
            changed: (x,ov,nv) => x.SyncModel());
        public static readonly BindableProperty DisplayMemberProperty = builder.Create<string?>("DisplayMember",
            changed: (x,ov,nv) => x.SyncModel());
        /// <summary>
        /// Internal, so the filter mode can only be set from inside the assembly; its Automatic
        /// default is never forwarded unless the value was set explicitly.
        /// </summary>
        internal static readonly BindableProperty FilterModeProperty = builder.Create<DataFilterMode>("FilterMode", 
            DataFilterMode.Automatic, (x, ov, nv) => x.SyncModel());
        public static readonly BindableProperty ItemsSourceProperty = builder.Create<object?>("ItemsSource",
            changed: (x,ov,nv) => x.SyncModel());

        /// <summary>
        /// No change callback: toggling the search panel neither resyncs the model nor raises an
        /// appearance notification.
        /// </summary>
        public static readonly BindableProperty ShowSearchPanelProperty = builder.Create<bool>("ShowSearchPanel",
            defaultValue: true);
        /// <summary>
        /// Appearance properties through EditorPadding only raise PropertyChanged for
        /// ActualAppearance and never touch the filter model.
        /// </summary>
        public static readonly BindableProperty SelectedItemBackgroundColorProperty = builder.Create<Color?>("SelectedItemBackgroundColor", changed:
            (x,ov,nv) => x.OnActualAppearanceChanged());
        public static readonly BindableProperty SelectedItemTextColorProperty = builder.Create<Color?>("SelectedItemTextColor", changed:
            (x,ov,nv) => x.OnActualAppearanceChanged());
        public static readonly BindableProperty ItemTextColorProperty = builder.Create<Color?>("ItemTextColor", changed:
            (x,ov,nv) => x.OnActualAppearanceChanged());
        public static readonly BindableProperty ItemFontSizeProperty = builder.Create<double>("ItemFontSize", changed:
            (x,ov,nv) => x.OnActualAppearanceChanged());
        public static readonly BindableProperty ItemContentPaddingProperty = builder.Create<Thickness>("ItemContentPadding", changed:
            (x,ov,nv) => x.OnActualAppearanceChanged());
        public static readonly BindableProperty ItemFontAttributesProperty = builder.Create<FontAttributes>("ItemFontAttributes",
            FontAttributes.None, (x,ov,nv) => x.OnActualAppearanceChanged());
        public static readonly BindableProperty ItemFontFamilyProperty = builder.Create<string?>("ItemFontFamily", 
            changed: (x,ov,nv) => x.OnActualAppearanceChanged());
        public static readonly BindableProperty ItemBorderColorProperty = builder.Create<Color?>("ItemBorderColor", changed:
            (x,ov,nv) => x.OnActualAppearanceChanged());
        public static readonly BindableProperty EditorBackgroundColorProperty = builder.Create<Color?>("EditorBackgroundColor", changed:
            (x,ov,nv) => x.OnActualAppearanceChanged());
        public static readonly BindableProperty EditorTextColorProperty = builder.Create<Color?>("EditorTextColor", changed:
            (x,ov,nv) => x.OnActualAppearanceChanged());
        public static readonly BindableProperty EditorBorderColorProperty = builder.Create<Color?>("EditorBorderColor", changed:
            (x,ov,nv) => x.OnActualAppearanceChanged());
        public static readonly BindableProperty EditorFocusedBorderColorProperty = builder.Create<Color?>("EditorFocusedBorderColor", changed:
            (x,ov,nv) => x.OnActualAppearanceChanged());
        internal static readonly BindableProperty EditorTextFontSizeProperty = builder.Create<double>("EditorTextFontSize", changed:
            (x,ov,nv) => x.OnActualAppearanceChanged());
        public static readonly BindableProperty EditorBoxModeProperty = builder.Create<BoxMode>("EditorBoxMode", BoxMode.Outlined, changed:
            (x, ov, nv) => x.OnActualAppearanceChanged());
        public static readonly BindableProperty EditorPaddingProperty = builder.Create<Thickness>("EditorPadding", changed:
            (x,ov,nv) => x.OnActualAppearanceChanged());
        /// <summary>
        /// Changing the placeholder recomputes ActualEditorPlaceholderText instead of notifying
        /// appearance.
        /// </summary>
        public static readonly BindableProperty EditorPlaceholderTextProperty = builder.Create<string?>("EditorPlaceholderText",
            changed: (x, ov, nv) => x.OnEditorPlaceholderTextChanged());
        /// <summary>
        /// The key is internal, so only code in this assembly can write the public read-only
        /// ActualEditorPlaceholderText property.
        /// </summary>
        internal static readonly BindablePropertyKey ActualEditorPlaceholderTextPropertyKey = builder.CreateReadOnly<string?>("ActualEditorPlaceholderText");
        public static readonly BindableProperty ActualEditorPlaceholderTextProperty = ActualEditorPlaceholderTextPropertyKey.BindableProperty;

        /// <summary>
        /// Backing field for the lazily created event args, which one item reuses for all of its
        /// CustomDisplayText calls.
        /// </summary>
        FilterElementCustomDisplayTextEventArgs? customDisplayTextEventArgs;

        public DataTemplate ItemContentTemplate {
            get { return (DataTemplate)GetValue(ItemContentTemplateProperty); }
            set { SetValue(ItemContentTemplateProperty, value); }
        }
        public FilterValuesSortMode FilterValuesSortMode {
            get { return (FilterValuesSortMode)GetValue(FilterValuesSortModeProperty); }
            set { SetValue(FilterValuesSortModeProperty, value); }
        }
        public bool ShowValueCounts {
            get { return (bool)GetValue(ShowValueCountsProperty); }
            set { SetValue(ShowValueCountsProperty, value); }
        }
        public bool ShowValuesOutOfFilter {
            get { return (bool)GetValue(ShowValuesOutOfFilterProperty); }
            set { SetValue(ShowValuesOutOfFilterProperty, value); }
        }
        public string? ValueMember {
            get { return (string?)GetValue(ValueMemberProperty); }
            set { SetValue(ValueMemberProperty, value); }
        }
        public string? DisplayMember {
            get { return (string?)GetValue(DisplayMemberProperty); }
            set { SetValue(DisplayMemberProperty, value); }
        }
        internal DataFilterMode FilterMode {
            get { return (DataFilterMode)GetValue(FilterModeProperty); }
            set { SetValue(FilterModeProperty, value); }
        }
        public object? ItemsSource {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        public bool ShowSearchPanel {
            get { return (bool)GetValue(ShowSearchPanelProperty); }
            set { SetValue(ShowSearchPanelProperty, value); }
        }
        public Color? SelectedItemBackgroundColor {
            get { return (Color?)GetValue(SelectedItemBackgroundColorProperty); }
            set { SetValue(SelectedItemBackgroundColorProperty, value); }
        }
        public Color? SelectedItemTextColor {
            get { return (Color?)GetValue(SelectedItemTextColorProperty); }
            set { SetValue(SelectedItemTextColorProperty, value); }
        }
        public Color? ItemTextColor {
            get { return (Color?)GetValue(ItemTextColorProperty); }
            set { SetValue(ItemTextColorProperty, value); }
        }
        [TypeConverter(typeof(FontSizeConverter))]
        public double ItemFontSize {
            get { return (double)GetValue(ItemFontSizeProperty); }
            set { SetValue(ItemFontSizeProperty, value); }
        }
        public Thickness ItemContentPadding {
            get { return (Thickness)GetValue(ItemContentPaddingProperty); }
            set { SetValue(ItemContentPaddingProperty, value); }
        }
        public FontAttributes ItemFontAttributes {
            get { return (FontAttributes)GetValue(ItemFontAttributesProperty); }
            set { SetValue(ItemFontAttributesProperty, value); }
        }
        public string? ItemFontFamily {
            get { return (string?)GetValue(ItemFontFamilyProperty); }
            set { SetValue(ItemFontFamilyProperty, value); }
        }
        public Color? ItemBorderColor {
            get { return (Color?)GetValue(ItemBorderColorProperty); }
            set { SetValue(ItemBorderColorProperty, value); }
        }
        public Color? EditorBackgroundColor {
            get { return (Color?)GetValue(EditorBackgroundColorProperty); }
            set { SetValue(EditorBackgroundColorProperty, value); }
        }
        public Color? EditorTextColor {
            get { return (Color?)GetValue(EditorTextColorProperty); }
            set { SetValue(EditorTextColorProperty, value); }
        }
        public Color? EditorBorderColor {
            get { return (Color?)GetValue(EditorBorderColorProperty); }
            set { SetValue(EditorBorderColorProperty, value); }
        }
        public Color? EditorFocusedBorderColor {
            get { return (Color?)GetValue(EditorFocusedBorderColorProperty); }
            set { SetValue(EditorFocusedBorderColorProperty, value); }
        }
        [TypeConverter(typeof(FontSizeConverter))]
        internal double EditorTextFontSize {
            get { return (double)GetValue(EditorTextFontSizeProperty); }
            set { SetValue(EditorTextFontSizeProperty, value); }
        }
        public BoxMode EditorBoxMode {
            get { return (BoxMode)GetValue(EditorBoxModeProperty); }
            set { SetValue(EditorBoxModeProperty, value); }
        }
        public Thickness EditorPadding {
            get { return (Thickness)GetValue(EditorPaddingProperty); }
            set { SetValue(EditorPaddingProperty, value); }
        }
        public string? EditorPlaceholderText {
            get { return (string?)GetValue(EditorPlaceholderTextProperty); }
            set { SetValue(EditorPlaceholderTextProperty, value); }
        }

        /// <summary>
        /// Always holds a value to show: the explicit placeholder when set, otherwise the localized
        /// search placeholder.
        /// </summary>
        public string? ActualEditorPlaceholderText {
            get { return (string?)GetValue(ActualEditorPlaceholderTextProperty); }
            internal set { SetValue(ActualEditorPlaceholderTextPropertyKey, value); }
        }
        /// <summary>
        /// Direct cast, so it throws if the base appearance object is of any other type; derived
        /// items must create a matching appearance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new FilterListItemBaseActualAppearance ActualAppearance => (FilterListItemBaseActualAppearance)base.ActualAppearance;
        public event EventHandler<FilterElementCustomDisplayTextEventArgs>? CustomDisplayText;
        /// <summary>
        /// Cast from the base model; null stays null, but a model of an unrelated type throws.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new FilterListModelBase? FilterModel => (FilterListModelBase)base.FilterModel;

        /// <summary>
        /// The same instance is returned on every call, so each raise of CustomDisplayText
        /// overwrites the values seen by the previous handler.
        /// </summary>
        FilterElementCustomDisplayTextEventArgs CustomDisplayTextEventArgs => customDisplayTextEventArgs ?? 
            (customDisplayTextEventArgs = new FilterElementCustomDisplayTextEventArgs());

        /// <summary>
        /// Runs the placeholder resolution once so ActualEditorPlaceholderText holds the localized
        /// default before any value is assigned.
        /// </summary>
        protected FilterListItemBase() {
            OnEditorPlaceholderTextChanged();
        }

        /// <summary>
        /// Runs after the base sync and assumes FilterModel already exists, since it is
        /// dereferenced with the null-forgiving operator.
        /// </summary>
        internal override void SyncModelCore() {
            base.SyncModelCore();
            // Sort mode and value counts are always pushed, defaults included; for example, a
            // fresh item sends None and true.
            FilterModel!.FilterValuesSortMode = FilterValuesSortMode;
            FilterModel.ShowValueCounts = ShowValueCounts;
            // For the remaining settings, IsSet separates an unassigned property from one
            // explicitly set to its default, and an unassigned one goes to the model as null, e.g.
            // an unset ShowValuesOutOfFilter arrives as null, not false.
            FilterModel.FilterMode = IsSet(FilterModeProperty) ? FilterMode : null;
            FilterModel.ShowValuesOutOfFilter = IsSet(ShowValuesOutOfFilterProperty) ? ShowValuesOutOfFilter : null;
            FilterModel.ValueMember = IsSet(ValueMemberProperty) ? ValueMember : null;
            FilterModel.DisplayMember = IsSet(DisplayMemberProperty) ? DisplayMember : null;
            FilterModel.ItemsSource = IsSet(ItemsSourceProperty) ? ItemsSource : null;
        }
        /// <summary>
        /// Returns displayText unchanged when nobody handles CustomDisplayText; otherwise the
        /// handlers may replace the text and their result is returned, possibly null.
        /// </summary>
        protected string? GetCustomDisplayText(object value, string? displayText) {
            if(CustomDisplayText == null)
                return displayText;
            // Reloads the shared args with this item's FieldName and the current value and text
            // before raising, so no stale values from the previous call remain.
            CustomDisplayTextEventArgs.Set(FieldName, value, displayText);
            CustomDisplayText(this, CustomDisplayTextEventArgs);
            // The text is read back from the args after all handlers have run, so the last handler
            // to assign DisplayText wins.
            return CustomDisplayTextEventArgs.DisplayText;
        }

        void OnEditorPlaceholderTextChanged() {
            // A null EditorPlaceholderText falls back to the localized string; an empty string is
            // kept as set.
            ActualEditorPlaceholderText = EditorPlaceholderText ?? EditorLocalizer.GetString(EditorStringId.FormPickerItem_SearchPlaceholderText);
        }
        /// <summary>
        /// Raising a change for ActualAppearance lets bindings on that object re-read the current
        /// appearance values.
        /// </summary>
        void OnActualAppearanceChanged() => OnPropertyChanged(nameof(ActualAppearance));
    }
}
