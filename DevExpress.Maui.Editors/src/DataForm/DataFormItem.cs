/*
 * Abstract base for one field of a data form, holding its label, layout, color and font settings
 * as bindable properties and binding to one property of a source object through a property
 * accessor. A subclass supplies the editor control, which is built lazily: reading InnerEditor
 * creates it, attaches it as a logical child, builds the property mapper over it and runs the
 * mappings. Values move to and from the source object through GetValue and SetValue, and SetValue
 * converts to a nullable property's underlying type first. The effective enabled state combines
 * the accessor's read-only flag with IsEnabled and NestedIsEnabled. Changing FieldName asks the
 * generator provider for the source object to reset this item's data provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataForm.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using PropertyMapper = DevExpress.Maui.DataForm.Internal.PropertyMapper;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DXColor = DevExpress.Maui.Core.Internal.DXColor;
namespace DevExpress.Maui.DataForm {
    public abstract class DataFormItem : VisualElement {
        /// <summary>
        /// Default for both RowOrder and ItemOrderInRow, so an item with neither set reports -1 for
        /// each.
        /// </summary>
        internal const int DefaultRowOrder = -1;
        /// <summary>
        /// Zero-star width, used as the default LabelWidth.
        /// </summary>
        internal static readonly GridLength DefaultLabelWidth = new GridLength(0, GridUnitType.Star);
        /// <summary>
        /// The default group name is the same literal GetGroupName returns for a null or empty
        /// GroupName, so an unset, null or empty value all land in one group.
        /// </summary>
        public static readonly BindableProperty GroupNameProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, string>(nameof(GroupName), "<default>", BindingMode.OneWay);
        /// <summary>
        /// Only this property has a change callback; any new FieldName goes through
        /// UpdatePropertyData to rebuild the item's data provider.
        /// </summary>
        public static readonly BindableProperty FieldNameProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, string>(nameof(FieldName), string.Empty, BindingMode.OneWay, propertyChanged: UpdatePropertyData);
        public static readonly BindableProperty IsVisibleProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, bool>(nameof(IsVisible), true, BindingMode.OneWay);
        public static readonly BindableProperty IsEnabledProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, bool>(nameof(IsEnabled), true, BindingMode.OneWay);
        /// <summary>
        /// Internal enabled flag that GetActualIsEnabled checks alongside IsEnabled, and that the
        /// mapper applies through the overridable ApplyIsEnabled.
        /// </summary>
        internal static readonly BindableProperty NestedIsEnabledProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, bool>(nameof(NestedIsEnabled), true, BindingMode.OneWay);
        public static readonly BindableProperty LabelIconProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, ImageSource>(nameof(LabelIcon), null, BindingMode.OneWay);
        public static readonly BindableProperty LabelTextProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, string>(nameof(LabelText), null, BindingMode.OneWay);
        /// <summary>
        /// Nullable settings such as this default to null, so an item can tell a setting it never
        /// received apart from any real enum value.
        /// </summary>
        public static readonly BindableProperty LabelPositionProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, DataFormLabelPosition?>(nameof(LabelPosition), null, BindingMode.OneWay);
        public static readonly BindableProperty HelpTextProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, string>(nameof(HelpText), null, BindingMode.OneWay);
        public static readonly BindableProperty LabelHorizontalAlignmentProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, LayoutAlignment?>(nameof(LabelHorizontalAlignment), null, BindingMode.OneWay);
        public static readonly BindableProperty RowOrderProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, int>(nameof(RowOrder), DefaultRowOrder, BindingMode.OneWay);
        public static readonly BindableProperty ItemOrderInRowProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, int>(nameof(ItemOrderInRow), DefaultRowOrder, BindingMode.OneWay);
        public static readonly BindableProperty RowSpanProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, int>(nameof(RowSpan), 1, BindingMode.OneWay);
        public static readonly BindableProperty IsLabelVisibleProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, bool?>(nameof(IsLabelVisible), null, BindingMode.OneWay);
        public static readonly BindableProperty LabelWidthProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, GridLength>(nameof(LabelWidth), DefaultLabelWidth, BindingMode.OneWay);
        /// <summary>
        /// Several double settings default to NaN rather than zero, so an explicit 0 can be told
        /// apart from a value that was never given.
        /// </summary>
        public static readonly BindableProperty LabelMinWidthProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, double>(nameof(LabelMinWidth), double.NaN, BindingMode.OneWay);
        public static readonly BindableProperty LabelMaxWidthProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, double>(nameof(LabelMaxWidth), double.NaN, BindingMode.OneWay);
        public static readonly BindableProperty EditorWidthProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, DataFormItemLength>(nameof(EditorWidth), DataFormItemLength.Default, BindingMode.OneWay);
        public static readonly BindableProperty EditorMinWidthProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, double>(nameof(EditorMinWidth), double.NaN, BindingMode.OneWay);
        public static readonly BindableProperty EditorMaxWidthProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, double>(nameof(EditorMaxWidth), double.NaN, BindingMode.OneWay);
        /// <summary>
        /// The default padding is taken from DataFormView, so items match the form's padding unless
        /// set per item.
        /// </summary>
        public static readonly BindableProperty PaddingProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, Thickness>(nameof(Padding), DataFormView.DefaultPadding, BindingMode.OneWay);
        public static readonly BindableProperty LabelIndentProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, double>(nameof(LabelIndent), double.NaN, BindingMode.OneWay);
        public static readonly BindableProperty BackgroundColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, Color>(nameof(BackgroundColor), null, BindingMode.OneWay);
        public static readonly BindableProperty LabelColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, Color>(nameof(LabelColor), DXColor.Default, BindingMode.OneWay);
        public static readonly BindableProperty ErrorColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, Color>(nameof(ErrorColor), DXColor.Default, BindingMode.OneWay);
        public static readonly BindableProperty HelpTextColorProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, Color>(nameof(HelpTextColor), DXColor.Default, BindingMode.OneWay);
        public static readonly BindableProperty LabelFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, double>(nameof(LabelFontSize), double.NaN, BindingMode.OneWay);
        public static readonly BindableProperty BottomTextFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, double>(nameof(BottomTextFontSize), double.NaN, BindingMode.OneWay);
        public static readonly BindableProperty LabelFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, FontAttributes?>(nameof(LabelFontAttributes), null, BindingMode.OneWay);
        public static readonly BindableProperty BottomTextFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, FontAttributes?>(nameof(BottomTextFontAttributes), null, BindingMode.OneWay);
        public static readonly BindableProperty LabelFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, string>(nameof(LabelFontFamily), null, BindingMode.OneWay);
        public static readonly BindableProperty BottomTextFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, string>(nameof(BottomTextFontFamily), null, BindingMode.OneWay);
        internal static readonly BindableProperty FontAutoScalingEnabledProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, bool>(nameof(FontAutoScalingEnabled), true, BindingMode.OneWay);
        public static readonly BindableProperty ReserveBottomTextLineProperty = BindingUtils.Instance.CreateBindableProperty<DataFormItem, bool?>(nameof(ReserveBottomTextLine), null, BindingMode.OneWay);
        /// <summary>
        /// Each instance takes a new value from the id generator when it is constructed.
        /// </summary>
        internal string Id { get; } = DataFormItemIdGenerator.GetNext();
        /// <summary>
        /// Created on first read of Mapper and kept for the life of the item.
        /// </summary>
        IDataFormPropertyMapper mapper;
        /// <summary>
        /// Backing store read only through PropertyAccessor, which hides it while SourceObject is
        /// null.
        /// </summary>
        PropertyAccessor propertyAccessor;
        /// <summary>
        /// Cached editor; filled once by the InnerEditor getter.
        /// </summary>
        VisualElement innerEditor;
        public string GroupName {
            get { return (string)GetValue(GroupNameProperty); }
            set { SetValue(GroupNameProperty, value); }
        }
        public string FieldName {
            get { return (string)GetValue(FieldNameProperty); }
            set { SetValue(FieldNameProperty, value); }
        }
        public bool IsVisible {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }
        public bool IsEnabled {
            get { return (bool)GetValue(IsEnabledProperty); }
            set { SetValue(IsEnabledProperty, value); }
        }
        internal bool NestedIsEnabled {
            get { return (bool)GetValue(NestedIsEnabledProperty); }
            set { SetValue(NestedIsEnabledProperty, value); }
        }
        public bool? IsLabelVisible {
            get { return (bool?)GetValue(IsLabelVisibleProperty); }
            set { SetValue(IsLabelVisibleProperty, value); }
        }
        public ImageSource LabelIcon {
            get { return (ImageSource)GetValue(LabelIconProperty); }
            set { SetValue(LabelIconProperty, value); }
        }
        public string LabelText {
            get { return (string)GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }
        public string HelpText {
            get { return (string)GetValue(HelpTextProperty); }
            set { SetValue(HelpTextProperty, value); }
        }
        public DataFormLabelPosition? LabelPosition {
            get { return (DataFormLabelPosition?)GetValue(LabelPositionProperty); }
            set { SetValue(LabelPositionProperty, value); }
        }
        public LayoutAlignment? LabelHorizontalAlignment {
            get { return (LayoutAlignment?)GetValue(LabelHorizontalAlignmentProperty); }
            set { SetValue(LabelHorizontalAlignmentProperty, value); }
        }
        public int RowOrder {
            get { return (int)GetValue(RowOrderProperty); }
            set { SetValue(RowOrderProperty, value); }
        }
        public int ItemOrderInRow {
            get { return (int)GetValue(ItemOrderInRowProperty); }
            set { SetValue(ItemOrderInRowProperty, value); }
        }
        public int RowSpan {
            get { return (int)GetValue(RowSpanProperty); }
            set { SetValue(RowSpanProperty, value); }
        }
        [TypeConverter(typeof(GridLengthTypeConverter))]
        public GridLength LabelWidth {
            get { return (GridLength)GetValue(LabelWidthProperty); }
            set { SetValue(LabelWidthProperty, value); }
        }
        public double LabelMinWidth {
            get { return (double)GetValue(LabelMinWidthProperty); }
            set { SetValue(LabelMinWidthProperty, value); }
        }
        public double LabelMaxWidth {
            get { return (double)GetValue(LabelMaxWidthProperty); }
            set { SetValue(LabelMaxWidthProperty, value); }
        }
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
        public Thickness Padding {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }
        public double LabelIndent {
            get { return (double)GetValue(LabelIndentProperty); }
            set { SetValue(LabelIndentProperty, value); }
        }
        public Color BackgroundColor {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }
        public Color LabelColor {
            get { return (Color)GetValue(LabelColorProperty); }
            set { SetValue(LabelColorProperty, value); }
        }
        [TypeConverter(typeof(FontSizeConverter))]
        public double LabelFontSize {
            get { return (double)GetValue(LabelFontSizeProperty); }
            set { SetValue(LabelFontSizeProperty, value); }
        }
        public FontAttributes? LabelFontAttributes {
            get { return (FontAttributes?)GetValue(LabelFontAttributesProperty); }
            set { SetValue(LabelFontAttributesProperty, value); }
        }
        internal bool FontAutoScalingEnabled {
            get { return (bool)GetValue(FontAutoScalingEnabledProperty); }
            set { SetValue(FontAutoScalingEnabledProperty, value); }
        }      
        public string LabelFontFamily {
            get { return (string)GetValue(LabelFontFamilyProperty); }
            set { SetValue(LabelFontFamilyProperty, value); }
        }
        [TypeConverter(typeof(FontSizeConverter))]
        public double BottomTextFontSize {
            get { return (double)GetValue(BottomTextFontSizeProperty); }
            set { SetValue(BottomTextFontSizeProperty, value); }
        }
        public FontAttributes? BottomTextFontAttributes {
            get { return (FontAttributes?)GetValue(BottomTextFontAttributesProperty); }
            set { SetValue(BottomTextFontAttributesProperty, value); }
        }
        public string BottomTextFontFamily {
            get { return (string)GetValue(BottomTextFontFamilyProperty); }
            set { SetValue(BottomTextFontFamilyProperty, value); }
        }
        public Color HelpTextColor {
            get { return (Color)GetValue(HelpTextColorProperty); }
            set { SetValue(HelpTextColorProperty, value); }
        }
        public Color ErrorColor {
            get { return (Color)GetValue(ErrorColorProperty); }
            set { SetValue(ErrorColorProperty, value); }
        }
        public bool? ReserveBottomTextLine {
            get { return (bool?)GetValue(ReserveBottomTextLineProperty); }
            set { SetValue(ReserveBottomTextLineProperty, value); }
        }
        /// <summary>
        /// Computed on every read rather than stored, so it follows changes to the accessor,
        /// IsEnabled and NestedIsEnabled.
        /// </summary>
        public bool ActualIsEnabled { get => GetActualIsEnabled(); }
        /// <summary>
        /// Returns false if the bound property is read-only, or if IsEnabled or NestedIsEnabled has
        /// been set to false; otherwise it returns IsEnabledProperty's default, which is true.
        /// Example: IsEnabled set to true with a read-only accessor gives false, because the
        /// read-only check runs first.
        /// </summary>
        bool GetActualIsEnabled() {
            if(PropertyAccessor?.IsReadOnly == true) {
                return false;
            }
            // A property that was never set counts as enabled, so only an explicit false disables
            // the item here.
            if(!(IsSet(IsEnabledProperty) ? IsEnabled : true)) {
                return false;
            }
            if(!(IsSet(NestedIsEnabledProperty) ? NestedIsEnabled : true)) {
                return false;
            }
            // Reaching this line means no check failed; the property's default of true is the
            // result.
            return (bool)IsEnabledProperty.DefaultValue;
        }
        internal bool IsAutoGenerated { get; set; }
        internal IEnumerable<Attribute> CustomAttributes { get; set; }
        internal BoxMode? BoxMode { get; set; }
        internal object SourceObject { get; set; }
        /// <summary>
        /// While SourceObject is null this returns null even if an accessor was stored, so
        /// GetValue, SetValue, GetActualIsEnabled and GetActualPropertyType all treat the item as
        /// unbound until a source object is assigned.
        /// </summary>
        internal PropertyAccessor PropertyAccessor {
            get {
                if(SourceObject == null) return null;
                return propertyAccessor;
            }
            set {
                propertyAccessor = value;
            }
        }
        /// <summary>
        /// Reads the bound property from SourceObject; returns null when the item is unbound.
        /// </summary>
        public object GetValue() {
            return PropertyAccessor?.GetValue(SourceObject);
        }
        /// <summary>
        /// The target type is the accessor's property type, or the runtime type of newValue when
        /// unbound. Only a nullable target whose underlying type differs from the value's type
        /// triggers conversion: for an int? property and a boxed double 3.0, Convert.ChangeType
        /// yields int 3. Any exception, such as a failed conversion, is caught and written to the
        /// console, so no value is stored and the caller sees no error.
        /// </summary>
        public virtual void SetValue(object newValue) {            
            try{
                var newValueType = newValue?.GetType();
                var propType = PropertyAccessor?.PropertyType ?? newValueType;
                // Both types are unknown only when the item is unbound and newValue is null; the
                // value then goes to SetValueCore, which does nothing without an accessor.
                if(propType == null) {
                    SetValueCore(newValue);
                    return;
                }
                // When propType came from newValue's runtime type it is never a Nullable type, so
                // underlyingType is null and no conversion happens.
                var underlyingType = Nullable.GetUnderlyingType(propType);
                // Null values and values already of the underlying type pass through unchanged, as
                // does any value for a non-nullable property, whatever its type.
                if(newValue != null && underlyingType != null && underlyingType != newValueType) {
                    var convertedValue = Convert.ChangeType(newValue, underlyingType);
                    SetValueCore(convertedValue);
                }
                else {
                    SetValueCore(newValue);
                }
            }catch(Exception e){
                Console.WriteLine(e.ToString());
            }
        }
        /// <summary>
        /// Writes through the accessor to SourceObject; does nothing when the item is unbound.
        /// </summary>
        void SetValueCore(object newValue) {
            PropertyAccessor?.SetValue(SourceObject, newValue);
        }      
        /// <summary>
        /// Falls back to the subclass's default type when unbound or when the accessor reports no
        /// type; otherwise the declared property type is passed through
        /// EditorTypeResolver.GetPropertyType.
        /// </summary>
        internal Type GetActualPropertyType() {
            if(PropertyAccessor == null || PropertyAccessor.PropertyType == null) {
                return GetDefaultPropertyType();
            }
            return EditorTypeResolver.GetPropertyType(PropertyAccessor.PropertyType);
        }
        internal string GetGroupName() {
            // Null and empty both map to the same literal used as GroupName's default.
            if(string.IsNullOrEmpty(GroupName)) return "<default>";
            return GroupName;
        }
        /// <summary>
        /// Each subclass names the type it edits when no bound property type is available.
        /// </summary>
        internal abstract Type GetDefaultPropertyType();
        /// <summary>
        /// Each subclass builds its own editor; called once per item through InitEditor.
        /// </summary>
        private protected abstract VisualElement CreateEditor();
        /// <summary>
        /// Change callback for FieldName; ignores any bindable object that is not a DataFormItem.
        /// </summary>
        static void UpdatePropertyData(BindableObject bindable, object oldvalue, object newvalue) {
            DataFormItem item = bindable as DataFormItem;
            if(item != null)
                ApplyPropertyInfo(item);
        }
        static void ApplyPropertyInfo(DataFormItem item) {
            // The provider is looked up by the item's current SourceObject, which then resets the
            // data provider for this item.
            DataFormGeneratorProvider.Get(item.SourceObject).ResetItemDataProvider(item);
        }
        /// <summary>
        /// Editors fill their space by default; subclasses may override the alignment.
        /// </summary>
        internal virtual LayoutAlignment GetEditorAlignment() {
            return LayoutAlignment.Fill;
        }
        /// <summary>
        /// On first read, creates the editor and runs the mapper's mappings on it; later reads
        /// return the cached editor.
        /// </summary>
        internal virtual VisualElement InnerEditor {
            get {
                if(innerEditor == null) {
                    innerEditor = InitEditor();
                    // innerEditor is already assigned here, so the Mapper getter's own read of
                    // InnerEditor returns this editor instead of creating another.
                    Mapper.MapProperties(); 
                }
                return innerEditor;
            }
        }
        /// <summary>
        /// Building the mapper reads InnerEditor, so the first read of Mapper also creates the
        /// editor if it does not exist yet.
        /// </summary>
        internal IDataFormPropertyMapper Mapper { get { return mapper ?? (mapper = RegisterMapper(InnerEditor)); } }
        internal abstract EditorType EditorType { get; }
        protected DataFormItem() {
        }
        /// <summary>
        /// Copies AutomationId and IsEnabled from the attribute only when the attribute marks them
        /// as set, so an unset IsEnabled stays unset and IsSet checks elsewhere still treat it as
        /// default.
        /// </summary>
        internal DataFormItem(EditorDataTypeAttribute editorAttribute) : this() {
            if(editorAttribute.IsSet("AutomationId"))
                AutomationId = editorAttribute.AutomationId;
            if(editorAttribute.IsSet("IsEnabled"))
                IsEnabled = editorAttribute.IsEnabled;
        }
        /// <summary>
        /// The new editor is added as a logical child of this item before it is cached.
        /// </summary>
        VisualElement InitEditor() {
            var editor = CreateEditor();
            AddLogicalChild(editor);
            return editor;
        }
        /// <summary>
        /// Runs last in ConfigureEditor, so the editor's IsEnabled ends as ActualIsEnabled, which
        /// overrides what the earlier steps and mappings wrote; a read-only bound property
        /// therefore disables the editor even with IsEnabled set to true.
        /// </summary>
        protected virtual void CustomizeEditor(VisualElement editor) {
            editor.IsEnabled = ActualIsEnabled;
        }
        /// <summary>
        /// A null editor is ignored. The steps run in this order: AutomationId, explicit IsEnabled,
        /// BoxMode, property mapping, then CustomizeEditor.
        /// </summary>
        internal void ConfigureEditor(VisualElement editor) {
            if(editor == null) return;
            // An AutomationId already set on the editor is kept; only an unset one takes the
            // item's value.
            if(!editor.IsSet(AutomationIdProperty))
                editor.AutomationId = AutomationId;
            if(IsSet(IsEnabledProperty))
                editor.IsEnabled = IsEnabled;
            var editBase = editor as EditBase;
            if(editBase != null) {
                // BoxMode applies only to editors derived from EditBase, and only when a mode was
                // given.
                if(BoxMode != null) editBase.BoxMode = (BoxMode)BoxMode;
            }
            // Mapper is bound to InnerEditor and creates it if needed, so this maps onto that
            // editor.
            Mapper.MapProperties();
            CustomizeEditor(editor);
        }
        /// <summary>
        /// Registers IsEnabled and NestedIsEnabled together as one multi-mapping on the editor;
        /// IsEnabled is assigned directly, while NestedIsEnabled goes through the overridable
        /// ApplyIsEnabled. Subclasses can override this to register their own mappings.
        /// </summary>
        internal virtual IDataFormPropertyMapper RegisterMapper(VisualElement editor) {
            var mm = PropertyMapper.Create<DataFormItem, VisualElement>(this, editor, null);
            mm.RegisterMultiMapping<bool>(new IMapping[] {
                mm.CreateMapping<bool>(IsEnabledProperty, (e , v) => { e.IsEnabled = v; }),
                mm.CreateMapping<bool>(NestedIsEnabledProperty, ApplyIsEnabled),
            });
            return mm;
        }
        /// <summary>
        /// Default handling of NestedIsEnabled writes the value straight to the editor; subclasses
        /// can override it.
        /// </summary>
        protected virtual void ApplyIsEnabled(VisualElement e, bool value) {
            e.IsEnabled = value;
        }
        /// <summary>
        /// Uses object.Equals, so two nulls are equal, a null and a non-null value are not, and a
        /// boxed int 1 differs from a boxed long 1 because their types differ.
        /// </summary>
        internal virtual bool IsValuesEquals(object value1, object value2) {
            return object.Equals(value1, value2);
        }
    }
}
