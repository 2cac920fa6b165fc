/*
 * Defines a data form item that edits a string value with a PasswordEdit editor and adds autofill
 * and character-limit settings as bindable properties. The static constructor registers them, and
 * the attribute constructor copies only the settings the attribute marks as set. CreateEditor
 * builds the editor, and RegisterMapper layers these properties over the base mappings so that
 * changes reach the PasswordEdit.
 */
namespace DevExpress.Maui.DataForm {
    using System;
    using DevExpress.Maui.Core.Internal;
    using DevExpress.Maui.DataForm.Internal;
    using PropertyMapper = DevExpress.Maui.DataForm.Internal.PropertyMapper;
    using DevExpress.Maui.Editors;
    using Microsoft.Maui.Controls;
    /// <summary>
    /// An item that uses a password editor.
    /// </summary>
    public class DataFormPasswordItem : DataFormTextItemBase {
        /// <summary>
        /// Identifies the <see cref="DataFormPasswordItem.AutofillContentType"/> dependency property.
        /// </summary>
        public static readonly BindableProperty AutofillContentTypeProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormPasswordItem.MaxCharacterCount"/> dependency property.
        /// </summary>
        public static readonly BindableProperty MaxCharacterCountProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormPasswordItem.MaxCharacterCountOverflowMode"/> dependency property.
        /// </summary>
        public static readonly BindableProperty MaxCharacterCountOverflowModeProperty;

        /// <summary>
        /// Calling this empty method triggers the static constructor, so the three bindable
        /// properties are registered before use.
        /// </summary>
        internal static void Init() {
        }
        static DataFormPasswordItem() {
            var registrator = new BPRegistrar<DataFormPasswordItem>();
            // This property uses PasswordAutofillContentType, not the AutofillContentType enum
            // used by the multiline item, so the two items take different value sets under the
            // same property name.
            AutofillContentTypeProperty = registrator.Create<PasswordAutofillContentType>("AutofillContentType", PasswordAutofillContentType.None);
            // The default is default(int), which is 0, and it is forwarded unchanged to the editor
            // by the mapping.
            MaxCharacterCountProperty = registrator.Create<int>("MaxCharacterCount", default);
            MaxCharacterCountOverflowModeProperty = registrator.Create<OverflowMode>("MaxCharacterCountOverflowMode", OverflowMode.None);
        }

        public PasswordAutofillContentType AutofillContentType {
            get { return (PasswordAutofillContentType)GetValue(AutofillContentTypeProperty); }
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
        /// EditorType.Password marks this item's editor kind.
        /// </summary>
        internal override EditorType EditorType { get { return DataForm.Internal.EditorType.Password; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataFormPasswordItem" /> class.
        /// </summary>
        public DataFormPasswordItem() {
        }
        /// <summary>
        /// After the base constructor processes the attribute, each password setting is overwritten
        /// only if IsSet reports it as given. Unset settings keep their registered defaults.
        /// </summary>
        internal DataFormPasswordItem(DataFormPasswordEditorAttribute editorAttribute) : base(editorAttribute) {
            if(editorAttribute.IsSet(nameof(AutofillContentType))) {
                AutofillContentType = editorAttribute.AutofillContentType;
            }
            if(editorAttribute.IsSet(nameof(MaxCharacterCount))) {
                MaxCharacterCount = editorAttribute.MaxCharacterCount;
            }
            if (editorAttribute.IsSet(nameof(MaxCharacterCountOverflowMode))) {
                MaxCharacterCountOverflowMode = editorAttribute.MaxCharacterCountOverflowMode;
            }
        }
        internal override Type GetDefaultPropertyType() {
            // The item edits a string when the bound property gives no other type.
            return typeof(string);
        }

        private protected sealed override VisualElement CreateEditor() {
            // The method is sealed, which guarantees that RegisterMapper's cast to PasswordEdit
            // succeeds for this class.
            return new PasswordEdit();
        }
        
        internal override IDataFormPropertyMapper RegisterMapper(VisualElement editor) {
            // The base mapper is passed in so inherited mappings stay active. The three
            // password-specific mappings and the font scaling mapping are then added.
            IDataFormPropertyMapper<PasswordEdit> mapper = PropertyMapper.Create(this, (PasswordEdit)editor, base.RegisterMapper(editor));
            mapper.RegisterMapping<PasswordAutofillContentType>(AutofillContentTypeProperty, (e, v) => e.AutofillContentType = v);
            mapper.RegisterMapping<int>(MaxCharacterCountProperty, (e, v) => e.MaxCharacterCount = v);
            mapper.RegisterMapping<OverflowMode>(MaxCharacterCountOverflowModeProperty, (e, v) => e.MaxCharacterCountOverflowMode = v);
            mapper.RegisterMapping(DataFormItem.FontAutoScalingEnabledProperty, (PasswordEdit e, bool v) => e.FontAutoScalingEnabled = v);
            return mapper;
        }
    }
}
