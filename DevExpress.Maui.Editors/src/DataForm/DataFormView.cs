/*
 * Defines a MAUI view that edits a data object through a collection of DataFormItem entries, which
 * can be arranged in DataFormGroup groups. The static constructor registers each bindable property
 * with its default value, and the instance properties read and write those values through GetValue
 * and SetValue. The public Commit, Validate and GetValue methods forward to an INativeDataForm
 * attached through SetNativeForm. Until a form is attached, Commit does nothing, Validate returns
 * true and GetValue returns null. A per-item commit runs the pre-validators, writes the value to
 * the item, and then runs the post-validators; the ValidateProperty and ValidateForm events let
 * app code add its own errors.
 */
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.Native;
using DevExpress.Maui.DataForm.Internal;
using DevExpress.Maui.Editors;
using DevExpress.Maui.Editors.Internal;
using DevExpress.Maui.Native;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// In XAML, child elements placed directly inside the view are added to Items.
    /// </summary>
    [ContentProperty("Items")]
    public class DataFormView : View, IDXViewController, IAppearanceOwner, IVisualTreeElement {
        internal static readonly Thickness DefaultPadding = new Thickness(double.NaN);

        private static readonly BPRegistrar<DataFormView> builder;

        /// <summary>
        /// These bindable property identifiers have no initializers. All of them are assigned in
        /// the static constructor, so each one is null until that constructor has run.
        /// </summary>
        public static readonly BindableProperty DataObjectProperty;
        public static readonly BindableProperty IsAutoGenerationEnabledProperty;
        public static readonly BindableProperty CommitModeProperty;
        public static readonly BindableProperty ValidationModeProperty;
        public static readonly BindableProperty EditorLabelWidthProperty;
        public static readonly BindableProperty EditorLabelMinWidthProperty;
        public static readonly BindableProperty EditorLabelMaxWidthProperty;
        public static readonly BindableProperty EditorWidthProperty;
        public static readonly BindableProperty EditorMinWidthProperty;
        public static readonly BindableProperty EditorMaxWidthProperty;
        public static readonly BindableProperty EditorPaddingProperty;
        public static readonly BindableProperty EditorHorizontalSpacingProperty;
        public static readonly BindableProperty EditorLabelIndentProperty;

        /// <summary>
        /// Color of the `FieldDataEditor` caption.
        /// </summary>
        public static readonly BindableProperty EditorLabelColorProperty;

        /// <summary>
        /// Style (bold, italic) of the `FieldDataEditor` caption.
        /// </summary>
        public static readonly BindableProperty EditorLabelFontAttributesProperty;

        /// <summary>
        /// Font family of the `FieldDataEditor` caption.
        /// </summary>
        public static readonly BindableProperty EditorLabelFontFamilyProperty;

        /// <summary>
        /// Font size of the `FieldDataEditor` caption.
        /// Pass a negative value to use the default font size.
        /// </summary>
        public static readonly BindableProperty EditorLabelFontSizeProperty;

        /// <summary>
        /// Style (bold, italic) of the `FieldDataEditor` _Help Text_ and _Error Text_.
        /// </summary>
        public static readonly BindableProperty EditorBottomTextFontAttributesProperty;

        /// <summary>
        /// Font family of the `FieldDataEditor` _Help Text_ and _Error Text_.
        /// </summary>
        public static readonly BindableProperty EditorBottomTextFontFamilyProperty;

        /// <summary>
        /// Font size of the `FieldDataEditor` _Help Text_ and _Error Text_.
        /// Pass a negative value to use the default font size.
        /// </summary>
        public static readonly BindableProperty EditorBottomTextFontSizeProperty;

        /// <summary>
        /// Gets or sets whether the fonts of the data form inherit scaling coefficients specified for this data form in OS settings.
        /// </summary>
        public static readonly BindableProperty FontAutoScalingEnabledProperty;

        /// <summary>
        /// _Help Text_ color of the `FieldDataEditor`.
        /// </summary>
        public static readonly BindableProperty EditorHelpTextColorProperty;

        /// <summary>
        /// _Error Text_ color of the `FieldDataEditor`.
        /// </summary>
        public static readonly BindableProperty EditorErrorColorProperty;

        public static readonly BindableProperty AllowCollapseGroupsProperty;
        public static readonly BindableProperty IsGroupHeaderVisibleProperty;

        /// <summary>
        /// Background color of group headers in the `DataFormView`.
        /// </summary>
        public static readonly BindableProperty GroupHeaderBackgroundColorProperty;

        /// <summary>
        /// Style (bold, italic) of group headers in the `DataFormView`.
        /// </summary>
        public static readonly BindableProperty GroupHeaderFontAttributesProperty;

        /// <summary>
        /// Color of text in group headers in the `DataFormView`.
        /// </summary>
        public static readonly BindableProperty GroupHeaderTextColorProperty;

        /// <summary>
        /// Font family of text in group headers in the `DataFormView`.
        /// </summary>
        public static readonly BindableProperty GroupHeaderFontFamilyProperty;

        /// <summary>
        /// Font size of text in group headers in the `DataFormView`.
        /// Pass a negative value to use the default font size.
        /// </summary>
        public static readonly BindableProperty GroupHeaderFontSizeProperty;

        /// <summary>
        /// Gets or sets group headers paddings.
        /// </summary>
        public static readonly BindableProperty GroupHeaderPaddingProperty;
        /// <summary>
        /// Row separators default to zero thickness and a null color, and the separator under the
        /// last row is hidden by default.
        /// </summary>
        public static readonly BindableProperty RowSeparatorColorProperty;
        public static readonly BindableProperty RowSeparatorThicknessProperty;

        /// <summary>
        /// Gets or sets how editor label elements are horizontally positioned and sized within the parent editor.
        /// </summary>
        public static readonly BindableProperty EditorLabelHorizontalAlignmentProperty;

        /// <summary>
        /// Specifies whether the editor label is displayed to the left, right or above the editor.
        /// </summary>
        public static readonly BindableProperty EditorLabelPositionProperty;
        public static readonly BindableProperty IsEditorLabelVisibleProperty;
        public static readonly BindableProperty IsLastRowSeparatorVisibleProperty;
        public static readonly BindableProperty IsReadOnlyProperty;
        public static readonly BindableProperty PickerSourceProviderProperty;
        public static readonly BindableProperty EditorBoxModeProperty;
        public static readonly BindableProperty ContentPaddingProperty;
        public static readonly BindableProperty ReserveBottomTextLineProperty;
        public static readonly BindableProperty IgnoreDataAnnotationValidationProperty;

        /// <summary>
        /// Registered the same way as the public properties, but it can only be reached through the
        /// internal GroupContentBackgroundColor accessor.
        /// </summary>
        internal static readonly BindableProperty GroupContentBackgroundColorProperty;
        /// <summary>
        /// Both collections are created in the instance constructor and are not reassigned anywhere
        /// in this class. So Items and ItemsInternal always return the same object, and so do
        /// Groups and GroupsInternal.
        /// </summary>
        private DataFormItemsCollection itemsCollection;
        private DataFormGroupsCollection groupsCollection;

        /// <summary>
        /// Stays null until SetNativeForm is called. Every method that forwards to it checks for
        /// null first, so the view works before a platform form is attached.
        /// </summary>
        private INativeDataForm nativeDataForm;

        /// <summary>
        /// Each view builds its own validator chains from the factories. preValidators check a
        /// candidate value before it is written to the item. postValidators check the value read
        /// back from the item after it is written. formValidator checks a whole map of field values
        /// at once.
        /// </summary>
        DataFormPropertyValidator preValidators = DataFormPropertyValidatorFactory.CreatePreValidators();
        DataFormPropertyValidator postValidators = DataFormPropertyValidatorFactory.CreatePostValidators();
        DataFormValidator formValidator = DataFormValidatorFactory.CreateValidators();

        /// <summary>
        /// GetItem reads these two together. It finds a group by its position in VisibleGroups,
        /// then uses that group's GroupName as the key into GroupToItems. Every visible group's
        /// name must therefore have an entry in the dictionary.
        /// </summary>
        internal List<DataFormGroup> VisibleGroups { get; } = new List<DataFormGroup>();
        internal Dictionary<string, SortedList<DataFormItem>> GroupToItems { get; } = new Dictionary<string, SortedList<DataFormItem>>();

        /// <summary>
        /// The runtime runs this once per type, before the type is first used. It creates each
        /// property with its owner type, value type and default, then registers the editor handlers
        /// last.
        /// </summary>
        static DataFormView() {
            builder = new BPRegistrar<DataFormView>();
            DataObjectProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, object>(nameof(DataObject), null);
            IsAutoGenerationEnabledProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, bool>(nameof(IsAutoGenerationEnabled), true);
            // CommitMode and ValidationMode both default to Manually. ValidationMode uses the
            // CommitMode enum as its value type.
            CommitModeProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, CommitMode>(nameof(CommitMode), CommitMode.Manually);
            ValidationModeProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, CommitMode>(nameof(ValidationMode), CommitMode.Manually);
            // The label width defaults to 0.3 star and the editor width to 1 star. The minimum
            // widths default to 0 and the maximum widths to positive infinity, so by default no
            // width is clamped.
            EditorLabelWidthProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, GridLength>(nameof(EditorLabelWidth), new GridLength(0.3, GridUnitType.Star));
            EditorLabelMinWidthProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, double>(nameof(EditorLabelMinWidth), 0.0);
            EditorLabelMaxWidthProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, double>(nameof(EditorLabelMaxWidth), double.PositiveInfinity);
            EditorWidthProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, DataFormItemLength>(nameof(EditorWidth), new DataFormItemLength(1.0, DataFormItemLengthUnitType.Star));
            EditorMinWidthProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, double>(nameof(EditorMinWidth), 0.0);
            EditorMaxWidthProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, double>(nameof(EditorMaxWidth), double.PositiveInfinity);
            EditorPaddingProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, Thickness>(nameof(EditorPadding), Thickness.Zero);
            // Horizontal spacing and label indent default to -1. The font-size properties use the
            // same negative default, and their docs say a negative value means the default size.
            EditorHorizontalSpacingProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, double>(nameof(EditorHorizontalSpacing), -1.0);
            EditorLabelIndentProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, double>(nameof(EditorLabelIndent), -1.0);
            // Label captions default to black, help text to light gray and errors to red. The
            // group header colors and the row separator color default to null.
            EditorLabelColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, Microsoft.Maui.Graphics.Color>(nameof(EditorLabelColor), DXColor.Black);
            EditorLabelFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, FontAttributes>(nameof(EditorLabelFontAttributes), FontAttributes.None);
            EditorLabelFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, string>(nameof(EditorLabelFontFamily), null);
            EditorLabelFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, double>(nameof(EditorLabelFontSize), -1.0);
            EditorBottomTextFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, FontAttributes>(nameof(EditorBottomTextFontAttributes), FontAttributes.None);
            EditorBottomTextFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, string>(nameof(EditorBottomTextFontFamily), null);
            EditorBottomTextFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, double>(nameof(EditorBottomTextFontSize), -1.0);
            FontAutoScalingEnabledProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, bool>(nameof(FontAutoScalingEnabled), true);
            EditorHelpTextColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, Microsoft.Maui.Graphics.Color>(nameof(EditorHelpTextColor), DXColor.LightGray);
            EditorErrorColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, Microsoft.Maui.Graphics.Color>(nameof(EditorErrorColor), DXColor.Red);
            AllowCollapseGroupsProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, bool>(nameof(AllowCollapseGroups), true);
            IsGroupHeaderVisibleProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, bool>(nameof(IsGroupHeaderVisible), true);
            GroupHeaderBackgroundColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, Microsoft.Maui.Graphics.Color>(nameof(GroupHeaderBackgroundColor), null);
            GroupHeaderFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, FontAttributes>(nameof(GroupHeaderFontAttributes), FontAttributes.None);
            GroupHeaderTextColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, Microsoft.Maui.Graphics.Color>(nameof(GroupHeaderTextColor), null);
            GroupHeaderFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, string>(nameof(GroupHeaderFontFamily), null);
            GroupHeaderFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, double>(nameof(GroupHeaderFontSize), -1.0);
            GroupHeaderPaddingProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, Thickness>(nameof(GroupHeaderPadding), Thickness.Zero);
            RowSeparatorColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, Microsoft.Maui.Graphics.Color>(nameof(RowSeparatorColor), null);
            RowSeparatorThicknessProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, double>(nameof(RowSeparatorThickness), 0.0);
            IsLastRowSeparatorVisibleProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, bool>(nameof(IsLastRowSeparatorVisible), false);
            IsReadOnlyProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, bool>(nameof(IsReadOnly), false);
            PickerSourceProviderProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, IPickerSourceProvider>(nameof(PickerSourceProvider), null);
            // Only this property is registered with an explicit OneWay binding mode and a change
            // callback. BoxModeChanged then copies each new mode onto the items that are in Items
            // at that moment.
            EditorBoxModeProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, BoxMode>(nameof(EditorBoxMode), BoxMode.Outlined, BindingMode.OneWay, null, BoxModeChanged);
            // ContentPadding defaults to -1 on all four sides. EditorPadding and
            // GroupHeaderPadding default to zero instead.
            ContentPaddingProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, Thickness>(nameof(ContentPadding), new Thickness(-1));
            ReserveBottomTextLineProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, bool>(nameof(ReserveBottomTextLine), false);
            EditorLabelHorizontalAlignmentProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, LayoutAlignment>(nameof(EditorLabelHorizontalAlignment), LayoutAlignment.Start);
            EditorLabelPositionProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, DataFormLabelPosition>(nameof(EditorLabelPosition), DataFormLabelPosition.Left);
            IsEditorLabelVisibleProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, bool>(nameof(IsEditorLabelVisible), true);
            IgnoreDataAnnotationValidationProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, bool>(nameof(IgnoreDataAnnotationValidation), false);
            GroupContentBackgroundColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, Microsoft.Maui.Graphics.Color>(nameof(GroupContentBackgroundColor), null);
            // Because this call sits inside the static constructor, handler registration happens
            // the first time the type is touched.
            EditorsHandlersRegistrar.Init();
        }
        /// <summary>
        /// The method has no body. Calling it still runs the static constructor if that has not run
        /// yet, which forces property and handler registration before the first view is created.
        /// </summary>
        internal static void Init() { }
        /// <summary>
        /// The items collection gets a reference to this view, while the groups collection does
        /// not. ActualAppearance is created once here and has no setter, so it stays the same
        /// object for the lifetime of the view.
        /// </summary>
        public DataFormView() {
            itemsCollection = new DataFormItemsCollection(this);
            groupsCollection = new DataFormGroupsCollection();
            ActualAppearance = new DataFormViewActualAppearance(this);
        }
        public DataFormViewActualAppearance ActualAppearance { get; }
        /// <summary>
        /// Any object can be assigned, and the registered default is null.
        /// </summary>
        public object DataObject {
            get { return GetValue(DataObjectProperty); }
            set { SetValue(DataObjectProperty, value); }
        }
        public bool IsAutoGenerationEnabled {
            get { return (bool)GetValue(IsAutoGenerationEnabledProperty); }
            set { SetValue(IsAutoGenerationEnabledProperty, value); }
        }
        public CommitMode CommitMode {
            get { return (CommitMode)GetValue(CommitModeProperty); }
            set { SetValue(CommitModeProperty, value); }
        }
        /// <summary>
        /// Defaults to Manually, like CommitMode, and is typed as CommitMode.
        /// </summary>
        public CommitMode ValidationMode {
            get { return (CommitMode)GetValue(ValidationModeProperty); }
            set { SetValue(ValidationModeProperty, value); }
        }
        public bool ReserveBottomTextLine {
            get { return (bool)GetValue(ReserveBottomTextLineProperty); }
            set { SetValue(ReserveBottomTextLineProperty, value); }
        }

        public bool AllowCollapseGroups {
            get { return (bool)GetValue(AllowCollapseGroupsProperty); }
            set { SetValue(AllowCollapseGroupsProperty, value); }
        }
        public bool IsGroupHeaderVisible {
            get { return (bool)GetValue(IsGroupHeaderVisibleProperty); }
            set { SetValue(IsGroupHeaderVisibleProperty, value); }
        }
        public Microsoft.Maui.Graphics.Color GroupHeaderBackgroundColor {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(GroupHeaderBackgroundColorProperty); }
            set { SetValue(GroupHeaderBackgroundColorProperty, value); }
        }
        public Microsoft.Maui.Graphics.Color GroupHeaderTextColor {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(GroupHeaderTextColorProperty); }
            set { SetValue(GroupHeaderTextColorProperty, value); }
        }

        /// <summary>
        /// FontSizeConverter lets XAML give named font sizes as well as numbers. The registered
        /// default is -1, a negative value.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double GroupHeaderFontSize {
            get { return (double)GetValue(GroupHeaderFontSizeProperty); }
            set { SetValue(GroupHeaderFontSizeProperty, value); }
        }
        public string GroupHeaderFontFamily {
            get { return (string)GetValue(GroupHeaderFontFamilyProperty); }
            set { SetValue(GroupHeaderFontFamilyProperty, value); }
        }
        public bool FontAutoScalingEnabled {
            get { return (bool)GetValue(FontAutoScalingEnabledProperty); }
            set { SetValue(FontAutoScalingEnabledProperty, value); }
        }
        public FontAttributes GroupHeaderFontAttributes {
            get { return (FontAttributes)GetValue(GroupHeaderFontAttributesProperty); }
            set { SetValue(GroupHeaderFontAttributesProperty, value); }
        }
        public Thickness GroupHeaderPadding {
            get { return (Thickness)GetValue(GroupHeaderPaddingProperty); }
            set { SetValue(GroupHeaderPaddingProperty, value); }
        }
        public Microsoft.Maui.Graphics.Color RowSeparatorColor {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(RowSeparatorColorProperty); }
            set { SetValue(RowSeparatorColorProperty, value); }
        }
        public double RowSeparatorThickness {
            get { return (double)GetValue(RowSeparatorThicknessProperty); }
            set { SetValue(RowSeparatorThicknessProperty, value); }
        }
        public bool IsLastRowSeparatorVisible {
            get { return (bool)GetValue(IsLastRowSeparatorVisibleProperty); }
            set { SetValue(IsLastRowSeparatorVisibleProperty, value); }
        }
        public bool IsReadOnly {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
        /// <summary>
        /// Both getters return the internal collection instances typed as ObservableCollection.
        /// Callers can subscribe to change notifications on the same objects that ItemsInternal and
        /// GroupsInternal return.
        /// </summary>
        public ObservableCollection<DataFormGroup> Groups { get { return groupsCollection; } }
        public ObservableCollection<DataFormItem> Items { get { return itemsCollection; } }
        /// <summary>
        /// Registered with a null default.
        /// </summary>
        public IPickerSourceProvider PickerSourceProvider {
            get { return (IPickerSourceProvider)GetValue(PickerSourceProviderProperty); }
            set { SetValue(PickerSourceProviderProperty, value); }
        }
        /// <summary>
        /// Setting this runs BoxModeChanged, which copies the value onto every current item.
        /// </summary>
        public BoxMode EditorBoxMode {
            get { return (BoxMode)GetValue(EditorBoxModeProperty); }
            set { SetValue(EditorBoxModeProperty, value); }
        }

        internal Microsoft.Maui.Graphics.Color GroupContentBackgroundColor {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(GroupContentBackgroundColorProperty); }
            set { SetValue(GroupContentBackgroundColorProperty, value); }
        }
        internal DataFormItemsCollection ItemsInternal { get { return itemsCollection; } }
        internal DataFormGroupsCollection GroupsInternal { get { return groupsCollection; } }
        public LayoutAlignment EditorLabelHorizontalAlignment {
            get { return (LayoutAlignment)GetValue(EditorLabelHorizontalAlignmentProperty); }
            set { SetValue(EditorLabelHorizontalAlignmentProperty, value); }
        }
        public DataFormLabelPosition EditorLabelPosition {
            get { return (DataFormLabelPosition)GetValue(EditorLabelPositionProperty); }
            set { SetValue(EditorLabelPositionProperty, value); }
        }
        public bool IsEditorLabelVisible {
            get { return (bool)GetValue(IsEditorLabelVisibleProperty); }
            set { SetValue(IsEditorLabelVisibleProperty, value); }
        }

        /// <summary>
        /// GridLengthTypeConverter lets XAML write star, absolute or Auto lengths, such as the
        /// default of 0.3 star.
        /// </summary>
        [TypeConverter(typeof(GridLengthTypeConverter))]
        public GridLength EditorLabelWidth {
            get { return (GridLength)GetValue(EditorLabelWidthProperty); }
            set { SetValue(EditorLabelWidthProperty, value); }
        }
        public double EditorLabelMinWidth {
            get { return (double)GetValue(EditorLabelMinWidthProperty); }
            set { SetValue(EditorLabelMinWidthProperty, value); }
        }
        public double EditorLabelMaxWidth {
            get { return (double)GetValue(EditorLabelMaxWidthProperty); }
            set { SetValue(EditorLabelMaxWidthProperty, value); }
        }
        /// <summary>
        /// Typed as DataFormItemLength rather than GridLength, with a default of 1 star.
        /// </summary>
        public DataFormItemLength EditorWidth {
            get { return (DataFormItemLength)GetValue(EditorWidthProperty); }
            set { SetValue(EditorWidthProperty, value); }
        }
        public double EditorMinWidth {
            get { return (double)GetValue(EditorMinWidthProperty); }
            set { SetValue(EditorMinWidthProperty, value); }
        }
        public double EditorMaxWidth {
            get { return (double)GetValue(EditorMaxWidthProperty); }
            set { SetValue(EditorMaxWidthProperty, value); }
        }

        /// <summary>
        /// The color of the `FieldDataEditor` caption.
        /// </summary>
        public Microsoft.Maui.Graphics.Color EditorLabelColor {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(EditorLabelColorProperty); }
            set { SetValue(EditorLabelColorProperty, value); }
        }

        /// <summary>
        /// The font size of the `FieldDataEditor` caption.
        /// A negative value uses the default font size.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double EditorLabelFontSize {
            get { return (double)GetValue(EditorLabelFontSizeProperty); }
            set { SetValue(EditorLabelFontSizeProperty, value); }
        }

        /// <summary>
        /// The style (bold, italic) of the `FieldDataEditor` caption.
        /// </summary>
        public FontAttributes EditorLabelFontAttributes {
            get { return (FontAttributes)GetValue(EditorLabelFontAttributesProperty); }
            set { SetValue(EditorLabelFontAttributesProperty, value); }
        }

        /// <summary>
        /// The font family of the `FieldDataEditor` caption.
        /// </summary>
        public string EditorLabelFontFamily {
            get { return (string)GetValue(EditorLabelFontFamilyProperty); }
            set { SetValue(EditorLabelFontFamilyProperty, value); }
        }

        /// <summary>
        /// The font size of the `FieldDataEditor` _Help Text_ and _Error Text_display. A negative value uses the default font size.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double EditorBottomTextFontSize {
            get { return (double)GetValue(EditorBottomTextFontSizeProperty); }
            set { SetValue(EditorBottomTextFontSizeProperty, value); }
        }

        /// <summary>
        /// The style (bold, italic) of the `FieldDataEditor` _Help Text_ and _Error Text_ display.
        /// </summary>
        public FontAttributes EditorBottomTextFontAttributes {
            get { return (FontAttributes)GetValue(EditorBottomTextFontAttributesProperty); }
            set { SetValue(EditorBottomTextFontAttributesProperty, value); }
        }

        /// <summary>
        /// The font family of the `FieldDataEditor` _Help Text_ and _Error Text_.
        /// </summary>
        public string EditorBottomTextFontFamily {
            get { return (string)GetValue(EditorBottomTextFontFamilyProperty); }
            set { SetValue(EditorBottomTextFontFamilyProperty, value); }
        }

        /// <summary>
        /// The _Help Text_ color of the `FieldDataEditor`.
        /// </summary>
        public Microsoft.Maui.Graphics.Color EditorHelpTextColor {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(EditorHelpTextColorProperty); }
            set { SetValue(EditorHelpTextColorProperty, value); }
        }

        /// <summary>
        /// The _Error Text_ color of the `FieldDataEditor`.
        /// </summary>
        public Microsoft.Maui.Graphics.Color EditorErrorColor {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(EditorErrorColorProperty); }
            set { SetValue(EditorErrorColorProperty, value); }
        }
        public Thickness EditorPadding {
            get { return (Thickness)GetValue(EditorPaddingProperty); }
            set { SetValue(EditorPaddingProperty, value); }
        }
        public double EditorHorizontalSpacing {
            get { return (double)GetValue(EditorHorizontalSpacingProperty); }
            set { SetValue(EditorHorizontalSpacingProperty, value); }
        }
        public double EditorLabelIndent {
            get { return (double)GetValue(EditorLabelIndentProperty); }
            set { SetValue(EditorLabelIndentProperty, value); }
        }
        /// <summary>
        /// Registered with -1 on every side, not zero.
        /// </summary>
        public Thickness ContentPadding {
            get { return (Thickness)GetValue(ContentPaddingProperty); }
            set { SetValue(ContentPaddingProperty, value); }
        }
        /// <summary>
        /// Registered with a default of false.
        /// </summary>
        public bool IgnoreDataAnnotationValidation {
            get { return (bool)GetValue(IgnoreDataAnnotationValidationProperty); }
            set { SetValue(IgnoreDataAnnotationValidationProperty, value); }
        }

        public event DataFormPropertyValidationEventHandler ValidateProperty;
        /// <summary>
        /// With no subscribers, the field counts as valid and no event args are built. Otherwise
        /// all handlers get one args object built from the field name and the new and previous
        /// values. The result is an error with that object's ErrorText only if HasError is true
        /// after the handlers have run.
        /// </summary>
        internal ErrorInfo RaiseValidateProperty(string fieldName, object newValue, object previousValue) {
            if(ValidateProperty == null) return ErrorInfo.Valid();
            DataFormPropertyValidationEventArgs e = new DataFormPropertyValidationEventArgs(fieldName, newValue, previousValue);
            ValidateProperty(this, e);
            if(e == null || !e.HasError) return ErrorInfo.Valid();
            return ErrorInfo.Error(e.ErrorText);
        }

        public event DataFormValidationEventHandler ValidateForm;
        /// <summary>
        /// Handlers get the pending field values together with the current DataObject, so they can
        /// compare new values against stored ones. Errors are returned only if HasErrors is true
        /// afterwards, and they are passed on from the args' Errors.
        /// </summary>
        internal FormErrorInfo RaiseValidateForm(Dictionary<string, object> newValues) {
            if(ValidateForm == null) return FormErrorInfo.Valid();
            DataFormValidationEventArgs e = new DataFormValidationEventArgs(newValues, DataObject);
            ValidateForm(this, e);
            if(!e.HasErrors) return FormErrorInfo.Valid();
            return FormErrorInfo.WithErrors(e.Errors);
        }

        public event DataFormPropertyGenerationEventHandler GeneratePropertyItem;
        /// <summary>
        /// Raised once per call with args built from the given item. Nothing is returned to the
        /// caller, and the method returns at once when there are no subscribers.
        /// </summary>
        internal void RaiseGeneratePropertyItem(DataFormItem item) {
            if(GeneratePropertyItem == null) return;
            DataFormPropertyGenerationEventArgs args = new DataFormPropertyGenerationEventArgs(item);
            GeneratePropertyItem(this, args);
        }

        /// <summary>
        /// Asks the native form to reset each item's field by FieldName, in Items order. It does
        /// nothing before a native form is attached. Items that share a FieldName cause that field
        /// to be reset once per item.
        /// </summary>
        internal void ResetEditors() {
            if(nativeDataForm == null) return;
            foreach(var item in Items) {
                nativeDataForm.ResetValue(item.FieldName);
            }
        }
        /// <summary>
        /// Change callback for EditorBoxModeProperty. The as-cast yields null for any other
        /// bindable type, and that case is ignored. Otherwise SetBoxMode pushes the view's current
        /// EditorBoxMode onto every item.
        /// </summary>
        static void BoxModeChanged(BindableObject bindable, object oldValue, object newValue) {
            var dataForm = bindable as DataFormView;
            if(dataForm != null && dataForm.Items != null) {
                dataForm.SetBoxMode(dataForm.Items);
            }
        }
        /// <summary>
        /// Null groups and groups with a null or empty GroupName are dropped without notice. No
        /// duplicate check is made here before the group is added.
        /// </summary>
        public void RegisterGroup(DataFormGroup group) {
            if(group == null || string.IsNullOrEmpty(group.GroupName))
                return;
            Groups.Add(group);
        }

        ///<summary>
        ///Commits all values to the data object.
        /// </summary>
        public void Commit() {
            // Before SetNativeForm has attached a form, this returns without committing anything.
            if(nativeDataForm == null) return;
            nativeDataForm.Commit();
        }
        /// <summary>
        /// Returns true when no native form is attached, so a form that has never been attached
        /// reports as valid.
        /// </summary>
        public bool Validate() {
            if(nativeDataForm == null) return true;
            return nativeDataForm.Validate();
        }
        /// <summary>
        /// Same rule for a single property: it returns true without a native form, and otherwise
        /// the native form decides by property name.
        /// </summary>
        public bool Validate(string propertyName) {
            if(nativeDataForm == null) return true;
            return nativeDataForm.Validate(propertyName);
        }
        /// <summary>
        /// This string overload is separate from BindableObject.GetValue(BindableProperty). A null
        /// result can mean there is no native form or that the value itself is null.
        /// </summary>
        public object GetValue(string propertyName) {
            if(nativeDataForm == null) return null;
            return nativeDataForm.GetValue(propertyName);
        }

        /// <summary>
        /// Replaces any previously attached form. Passing null detaches it, and the forwarding
        /// methods go back to doing nothing.
        /// </summary>
        internal void SetNativeForm(INativeDataForm nativeDataForm) {
            this.nativeDataForm = nativeDataForm;
        }
        /// <summary>
        /// Runs three steps in a fixed order: pre-validate the candidate value, write it only if
        /// that passed, then validate what the item now holds. A rejected value returns the
        /// pre-validation error and leaves the item's old value in place. An accepted value is
        /// written before post-validation runs, so the item keeps it even when post-validation then
        /// returns an error.
        /// </summary>
        internal ErrorInfo Commit(object value, DataFormItem item) {
            ErrorInfo error = PreValidate(value, item);
            if(error.HasError) return error;
            PostValue(value, item);
            return PostValidate(item);
        }
        /// <summary>
        /// Writes straight to the item without any validation. Commit calls it only after
        /// pre-validation has passed.
        /// </summary>
        internal void PostValue(object value, DataFormItem item) {
            item.SetValue(value);
        }
        /// <summary>
        /// Picks the chain by comparing the value with the item's current value through
        /// IsValuesEquals. If they are equal, the value is already stored, so the post-validators
        /// run; otherwise the pre-validators run. For example, if the item holds 5, validating 5
        /// runs the post-validators and validating 6 runs the pre-validators.
        /// </summary>
        internal ErrorInfo Validate(object value, DataFormItem item) {
            var oldValue = item.GetValue();
            var validator = item.IsValuesEquals(oldValue, value) ? postValidators : preValidators;
            return ValidateCore(value, item, validator);
        }
        internal ErrorInfo PreValidate(object value, DataFormItem item) {
            return ValidateCore(value, item, preValidators);
        }
        /// <summary>
        /// Validates the value read back through item.GetValue rather than a value passed in, so it
        /// checks whatever SetValue actually stored.
        /// </summary>
        internal ErrorInfo PostValidate(DataFormItem item) {
            var value = item.GetValue();
            return ValidateCore(value, item, postValidators);
        }
        /// <summary>
        /// Any exception thrown during validation is caught and turned into a localized validation
        /// error, so it never propagates to the caller.
        /// </summary>
        ErrorInfo ValidateCore(object value, DataFormItem item, DataFormPropertyValidator validator) {
            try {
                return validator.ProceedValidation(this, item, value);
            } catch {
                return ErrorInfo.Error(EditorLocalizer.GetString(EditorStringId.DataForm_ValidationExceptionMessage));
            }
        }
        /// <summary>
        /// Validates the whole form from a map of field names to values. Unlike ValidateCore, this
        /// method does not catch exceptions.
        /// </summary>
        internal FormErrorInfo ValidateValues(Dictionary<string, object> values) {
            return formValidator.ProceedValidation(this, values);
        }
        /// <summary>
        /// VisibleGroups is a List, so an out-of-range groupIndex throws
        /// ArgumentOutOfRangeException. A null entry at that index yields null. A GroupName with no
        /// key in GroupToItems throws KeyNotFoundException. For example, GetItem(1, 0) returns the
        /// first item listed for the second visible group.
        /// </summary>
        internal DataFormItem GetItem(int groupIndex, int itemIndex) {
            var group = VisibleGroups[groupIndex];
            if(group == null) return null;
            return GroupToItems[group.GroupName][itemIndex];
        }
         /// <summary>
         /// Copies the view's current EditorBoxMode onto each entry in the list. Every entry must
         /// be a DataFormItem, or the cast throws; a null list is ignored.
         /// </summary>
         internal void SetBoxMode(IList items) {
            if(items == null) return;
            foreach(var item in items) {
                ((DataFormItem)item).BoxMode = EditorBoxMode;
            }
        }

        /// <summary>
        /// The base call runs first so that BindingContext already holds the new value. Each item
        /// in Items then inherits that context, so bindings set on items resolve against the form's
        /// binding context.
        /// </summary>
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            foreach(DataFormItem item in Items) {
                MauiReflection.BindableObject.SetInheritedBindingContext(item, this.BindingContext);
            }
        }

        /// <summary>
        /// Backing delegate for the explicitly implemented IDXViewController.InvalidateView event.
        /// Handlers added or removed through the interface are stored here.
        /// </summary>
        event EventHandler<DXViewInvalidateEventArgs> invalidateView;
        event EventHandler<DXViewInvalidateEventArgs> IDXViewController.InvalidateView {
            add { invalidateView += value; }
            remove { invalidateView -= value; }
        }
        /// <summary>
        /// Raises InvalidateView with the theme flag, so listeners can tell a theme switch from
        /// other appearance changes. Nothing happens when there are no subscribers.
        /// </summary>
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
            invalidateView?.Invoke(this, new DXViewInvalidateEventArgs(isThemeChanged));
        }
        /// <summary>
        /// Only the entries of Items are reported as visual children; Groups are not included.
        /// Items is returned directly as a read-only list of visual tree elements.
        /// </summary>
        IReadOnlyList<IVisualTreeElement> IVisualTreeElement.GetVisualChildren() {
            return Items;
        }
    }
}
