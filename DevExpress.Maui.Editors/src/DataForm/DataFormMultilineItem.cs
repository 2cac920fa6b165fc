/*
 * Defines a data form item that edits a string value with a MultilineEdit editor and adds
 * line-count, autofill and character-limit settings as bindable properties. The static constructor
 * registers these properties, taking the minimum line count's default from MultilineEdit itself.
 * The attribute constructor copies only the settings the attribute marks as set. CreateEditor
 * builds the editor, and RegisterMapper extends the base mapper so that each item property is
 * pushed onto that editor.
 */
namespace DevExpress.Maui.DataForm {
    using System;
    using DevExpress.Maui.Core.Internal;
    using DevExpress.Maui.DataForm.Internal;
    using PropertyMapper = DevExpress.Maui.DataForm.Internal.PropertyMapper;
    using DevExpress.Maui.Editors;
    using Microsoft.Maui.Controls;

    /// <summary>
    /// An item that uses a multi-line editor.
    /// </summary>
    public class DataFormMultilineItem : DataFormTextItemBase {
        /// <summary>
        /// Identifies the <see cref="DataFormMultilineItem.MinLineCount"/> dependency property.
        /// </summary>
        public static readonly BindableProperty MinLineCountProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormMultilineItem.MaxLineCount"/> dependency property.
        /// </summary>
        public static readonly BindableProperty MaxLineCountProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormMultilineItem.AutofillContentType"/> dependency property.
        /// </summary>
        public static readonly BindableProperty AutofillContentTypeProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormMultilineItem.MaxCharacterCount"/> dependency property.
        /// </summary>
        public static readonly BindableProperty MaxCharacterCountProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormMultilineItem.MaxCharacterCountOverflowMode"/> dependency property.
        /// </summary>
        public static readonly BindableProperty MaxCharacterCountOverflowModeProperty;

        /// <summary>
        /// Calling this empty static method makes the runtime run the static constructor first, so
        /// all five bindable properties are registered before any other use of the class.
        /// </summary>
        internal static void Init() {
        }
        static DataFormMultilineItem() {
            var registrator = new BPRegistrar<DataFormMultilineItem>();
            // The default is read from MultilineEdit's own MinLineCount property, so an item
            // nobody has configured shows the same minimum as a plain editor.
            MinLineCountProperty = registrator.Create<int>("MinLineCount", (int)MultilineEdit.MinLineCountProperty.DefaultValue);
            // int.MaxValue is the largest allowed value, so by default the item passes on no
            // smaller cap on line count.
            MaxLineCountProperty = registrator.Create<int>("MaxLineCount", int.MaxValue);
            AutofillContentTypeProperty = registrator.Create<AutofillContentType>("AutofillContentType", AutofillContentType.None);
            // default here is default(int), which is 0. The mapping below passes it to the editor
            // unchanged.
            MaxCharacterCountProperty = registrator.Create<int>("MaxCharacterCount", default);
            MaxCharacterCountOverflowModeProperty = registrator.Create<OverflowMode>("MaxCharacterCountOverflowMode", OverflowMode.None);
        }
        internal override EditorType EditorType { get { return DataForm.Internal.EditorType.MultilineText; } }
        public int MinLineCount {
            get { return (int)GetValue(MinLineCountProperty); }
            set { SetValue(MinLineCountProperty, value); }
        }
        public int MaxLineCount {
            get { return (int)GetValue(MaxLineCountProperty); }
            set { SetValue(MaxLineCountProperty, value); }
        }
        public AutofillContentType AutofillContentType {
            get { return (AutofillContentType)GetValue(AutofillContentTypeProperty); }
            set { SetValue(AutofillContentTypeProperty, value); }
        }
        public int MaxCharacterCount {
            get { return (int)GetValue(MaxCharacterCountProperty); }
            set { SetValue(MaxCharacterCountProperty, value); }
        }
        public OverflowMode MaxCharacterCountOverflowMode {
            get { return (OverflowMode)GetValue(MaxCharacterCountOverflowModeProperty); }
            set { SetValue(MaxCharacterCountOverflowModeProperty, value); }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="DataFormMultilineItem" /> class.
        /// </summary>
        public DataFormMultilineItem() {
        }
        /// <summary>
        /// The base constructor receives the same attribute first. Each setting is then copied only
        /// when IsSet reports it as given, and every other setting keeps its registered default.
        /// For example, an attribute that sets only MaxLineCount = 5 leaves MinLineCount at
        /// MultilineEdit's default.
        /// </summary>
        internal DataFormMultilineItem(DataFormMultilineEditorAttribute editorAttribute) : base(editorAttribute) {
            if (editorAttribute.IsSet(nameof(MinLineCount))) {
                MinLineCount = editorAttribute.MinLineCount;
            }
            if (editorAttribute.IsSet(nameof(MaxLineCount))) {
                MaxLineCount = editorAttribute.MaxLineCount;
            }
            if (editorAttribute.IsSet(nameof(AutofillContentType))) {
                AutofillContentType = editorAttribute.AutofillContentType;
            }
            if(editorAttribute.IsSet(nameof(MaxCharacterCount))) {
                MaxCharacterCount = editorAttribute.MaxCharacterCount;
            }
            if (editorAttribute.IsSet(nameof(MaxCharacterCountOverflowMode))) {
                MaxCharacterCountOverflowMode = editorAttribute.MaxCharacterCountOverflowMode;
            }
        }
        /// <summary>
        /// The item edits a string when the bound property gives no other type.
        /// </summary>
        internal override Type GetDefaultPropertyType() {
            return typeof(string);
        }

        /// <summary>
        /// The method is sealed, so subclasses cannot supply a different editor. RegisterMapper
        /// relies on this because it casts the editor to MultilineEdit.
        /// </summary>
        private protected sealed override VisualElement CreateEditor() {
            return new MultilineEdit();
        }
        internal override IDataFormPropertyMapper RegisterMapper(VisualElement editor) {
            // The cast throws InvalidCastException for any other editor type. Passing
            // base.RegisterMapper(editor) keeps the inherited mappings, and the lines below add
            // the multiline-specific ones on top.
            IDataFormPropertyMapper<MultilineEdit> mapper = PropertyMapper.Create(this, (MultilineEdit)editor, base.RegisterMapper(editor));
            mapper.RegisterMapping<int>(MinLineCountProperty, (e, v) => e.MinLineCount = v);
            mapper.RegisterMapping<int>(MaxLineCountProperty, (e, v) => e.MaxLineCount = v);
            mapper.RegisterMapping<AutofillContentType>(AutofillContentTypeProperty, (e, v) => e.AutofillContentType = v);
            mapper.RegisterMapping<int>(MaxCharacterCountProperty, (e, v) => e.MaxCharacterCount = v);
            mapper.RegisterMapping<OverflowMode>(MaxCharacterCountOverflowModeProperty, (e, v) => e.MaxCharacterCountOverflowMode = v);
            // FontAutoScalingEnabled is declared on DataFormItem, but only this editor-specific
            // mapper knows how to apply it to a MultilineEdit.
            mapper.RegisterMapping(DataFormItem.FontAutoScalingEnabledProperty, (MultilineEdit e, bool v) => e.FontAutoScalingEnabled = v);
            return mapper;
        }
    }
}
