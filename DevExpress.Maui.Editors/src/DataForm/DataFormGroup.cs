/*
 * Describes one group of a MAUI data form as a bindable element that carries the group's name,
 * order, header appearance, collapse state, content padding and row separator settings. Many
 * properties default to null, NaN or a nullable bool, so an unset value can be told apart from an
 * explicit one. A custom header view is the XAML content. Each change to it passes through a
 * static callback into the hot reload helper. That helper also supplies the element's visual
 * children.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using DevExpress.Maui.Editors.Internal;
using DevExpress.Maui.Editors;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Maui.Core.Native;
using Microsoft.Maui.Controls.Internals;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// Content written between the group's XAML tags is assigned to CustomHeader.
    /// </summary>
    [Microsoft.Maui.Controls.ContentProperty(nameof(CustomHeader))]
    public class DataFormGroup : Microsoft.Maui.Controls.Element, Microsoft.Maui.IVisualTreeElement {
        static internal void Init() { }
        /// <summary>
        /// Name given to the group that DefaultGroup creates.
        /// </summary>
        internal const string DefaultGroupName = "<default>";
        /// <summary>
        /// Order value set by the named constructor and used as the default of OrderProperty.
        /// </summary>
        internal const int DefaultOrder = 100;
        #region static
        /// <summary>
        /// Property-changed callback for CustomHeaderProperty. The as-casts turn any value that is
        /// not a View into null before it reaches the instance handler.
        /// </summary>
        static void CustomHeaderChanged(Microsoft.Maui.Controls.BindableObject bindable, object oldValue, object newValue) {
            ((DataFormGroup)bindable).OnCustomHeaderChanged(oldValue as Microsoft.Maui.Controls.View, newValue as Microsoft.Maui.Controls.View);
        }
        #endregion
        #region properties
        /// <summary>
        /// Plain CLR property, not bindable, so setting it raises no property change. It stays null
        /// when the parameterless constructor is used.
        /// </summary>
        public string GroupName { get; set; }
        #endregion

        #region bindables
        /// <summary>
        /// Default is DefaultOrder (100). DefaultGroup sets -2 instead.
        /// </summary>
        public static readonly BindableProperty OrderProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, int>("Order", DefaultOrder);

        public string HeaderText { get => (string)GetValue(HeaderTextProperty); set => SetValue(HeaderTextProperty, value); }
        public int Order { get => (int)GetValue(OrderProperty); set => SetValue(OrderProperty, value); }
        public Thickness ContentPadding { get => (Thickness)GetValue(ContentPaddingProperty); set => SetValue(ContentPaddingProperty, value); }
        public  View CustomHeader { get => (View)GetValue(CustomHeaderProperty); set => SetValue(CustomHeaderProperty, value); }
        public double EditorHorizontalSpacing { get => (double)GetValue(EditorHorizontalSpacingProperty); set => SetValue(EditorHorizontalSpacingProperty, value); }
        /// <summary>
        /// Nullable, so null means the group sets no value for collapsing.
        /// </summary>
        public bool? AllowCollapse { get => (bool?)GetValue(AllowCollapseProperty); set => SetValue(AllowCollapseProperty, value); }
        public bool IsCollapsed { get => (bool)GetValue(IsCollapsedProperty); set => SetValue(IsCollapsedProperty, value); }
        public bool? IsHeaderVisible { get => (bool?)GetValue(IsHeaderVisibleProperty); set => SetValue(IsHeaderVisibleProperty, value); }
        public Color HeaderBackgroundColor { get => (Color)GetValue(HeaderBackgroundColorProperty); set => SetValue(HeaderBackgroundColorProperty, value); }
        public FontAttributes? HeaderFontAttributes { get => (FontAttributes?)GetValue(HeaderFontAttributesProperty); set => SetValue(HeaderFontAttributesProperty, value); }
        public Color HeaderTextColor { get => (Color)GetValue(HeaderTextColorProperty); set => SetValue(HeaderTextColorProperty, value); }
        public string HeaderFontFamily { get => (string)GetValue(HeaderFontFamilyProperty); set => SetValue(HeaderFontFamilyProperty, value); }
        /// <summary>
        /// Internal only. Defaults to true through FontAutoScalingEnabledProperty.
        /// </summary>
        internal bool FontAutoScalingEnabled { get => (bool)GetValue(FontAutoScalingEnabledProperty); set => SetValue(FontAutoScalingEnabledProperty, value); }
        /// <summary>
        /// The converter lets XAML give a named font size as well as a number.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double HeaderFontSize { get => (double)GetValue(HeaderFontSizeProperty); set => SetValue(HeaderFontSizeProperty, value); }
        public Thickness HeaderPadding { get => (Thickness)GetValue(HeaderPaddingProperty); set => SetValue(HeaderPaddingProperty, value); }
        public Color RowSeparatorColor { get => (Color)GetValue(RowSeparatorColorProperty); set => SetValue(RowSeparatorColorProperty, value); }
        public double RowSeparatorThickness { get => (double)GetValue(RowSeparatorThicknessProperty); set => SetValue(RowSeparatorThicknessProperty, value); }
        public bool? IsLastRowSeparatorVisible { get => (bool?)GetValue(IsLastRowSeparatorVisibleProperty); set => SetValue(IsLastRowSeparatorVisibleProperty, value); }
        internal Color ContentBackgroundColor { get => (Color)GetValue(ContentBackgroundColorProperty); set => SetValue(ContentBackgroundColorProperty, value); }

        public static readonly BindableProperty ContentPaddingProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, Thickness>(nameof(ContentPadding), DataFormView.DefaultPadding);
        public static readonly BindableProperty CustomHeaderProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, View>(nameof(CustomHeader), null, BindingMode.OneWay, null, CustomHeaderChanged);
        /// <summary>
        /// NaN default marks the spacing as unset at the group level.
        /// </summary>
        public static readonly BindableProperty EditorHorizontalSpacingProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, double>(nameof(EditorHorizontalSpacing), double.NaN);
        public static readonly BindableProperty AllowCollapseProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, bool?>(nameof(AllowCollapse), null);

        /// <summary>
        /// TwoWay by default, so a collapse state changed on the group flows back to a bound source
        /// without declaring the mode in the binding.
        /// </summary>
        public static readonly BindableProperty IsCollapsedProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, bool>(nameof(IsCollapsed),
            false, BindingMode.TwoWay);

        public static readonly BindableProperty IsHeaderVisibleProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, bool?>(nameof(IsHeaderVisible), null);
        public static readonly BindableProperty HeaderTextProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, string>(nameof(HeaderText), null);
        public static readonly BindableProperty HeaderBackgroundColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, Color>(nameof(HeaderBackgroundColor), null);
        public static readonly BindableProperty HeaderFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, FontAttributes?>(nameof(HeaderFontAttributes), null);
        public static readonly BindableProperty HeaderTextColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, Color>(nameof(HeaderTextColor), null);
        public static readonly BindableProperty HeaderFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, string>(nameof(HeaderFontFamily), null);
        internal static readonly BindableProperty FontAutoScalingEnabledProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, bool>(nameof(FontAutoScalingEnabled), true);
        public static readonly BindableProperty HeaderFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, double>(nameof(HeaderFontSize), double.NaN);
        public static readonly BindableProperty HeaderPaddingProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, Thickness>(nameof(HeaderPadding), DataFormView.DefaultPadding);

        /// <summary>
        /// Defaults to DXColor.Default rather than null, unlike the header colors.
        /// </summary>
        public static readonly BindableProperty RowSeparatorColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, Color>(nameof(RowSeparatorColor),
            DXColor.Default);

        /// <summary>
        /// NaN default, as with the other numeric sizes in this class.
        /// </summary>
        public static readonly BindableProperty RowSeparatorThicknessProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, double>(nameof(RowSeparatorThickness),
            double.NaN);

        public static readonly BindableProperty IsLastRowSeparatorVisibleProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, bool?>(nameof(IsLastRowSeparatorVisible), null);

         /// <summary>
         /// Internal, with the matching internal ContentBackgroundColor accessor.
         /// </summary>
         static internal readonly BindableProperty ContentBackgroundColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormGroup, Color>(nameof(ContentBackgroundColor), null);
        #endregion
        /// <summary>
        /// Set in both constructors. It receives every CustomHeader change and answers visual-tree
        /// queries.
        /// </summary>
        readonly Core.Internal.HotReloadHelper hotReloadHelper;

        /// <summary>
        /// Leaves GroupName null and Order at its bindable default of 100.
        /// </summary>
        public DataFormGroup() {
            hotReloadHelper = new HotReloadHelper(this);
        }

        /// <summary>
        /// Order gets the same number as its default, but here it is assigned as a value rather
        /// than left as the default.
        /// </summary>
        public DataFormGroup(string name) {
            GroupName = name;
            Order = DefaultOrder;
            hotReloadHelper = new HotReloadHelper(this);
        }

        /// <summary>
        /// Passes the old and new header to the helper. Either may be null, for example when a
        /// header is first set or cleared.
        /// </summary>
        void OnCustomHeaderChanged(View oldView, View newView) {
            hotReloadHelper.OnChildChanged(oldView, newView);
        }
        /// <summary>
        /// Builds the group named DefaultGroupName with its header hidden. Its Order of -2 is lower
        /// than DefaultOrder, the value the named constructor gives other groups.
        /// </summary>
        internal static DataFormGroup DefaultGroup() =>
            new DataFormGroup(DataFormGroup.DefaultGroupName) {
                IsHeaderVisible = false, Order = -2
            };
        /// <summary>
        /// Explicit interface implementation, so the visual children come only from the hot reload
        /// helper, which was told of each CustomHeader change.
        /// </summary>
        IReadOnlyList<IVisualTreeElement> IVisualTreeElement.GetVisualChildren() => hotReloadHelper.GetVisualChildren();
    }
}
