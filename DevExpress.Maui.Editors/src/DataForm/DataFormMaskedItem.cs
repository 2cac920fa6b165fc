/*
 * Provides a data form item for masked text entry, edited through a TextEdit. The static
 * constructor registers the mask, placeholder, autofill and character-limit properties with their
 * defaults. The attribute-based constructor copies over only the values that the attribute marks
 * as set. RegisterMapper chains onto the base mapper and forwards each property to the TextEdit of
 * the same name, casting the editor to TextEdit.
 */
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataForm.Internal;
using PropertyMapper = DevExpress.Maui.DataForm.Internal.PropertyMapper;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;
using System;

namespace DevExpress.Maui.DataForm {
    public class DataFormMaskedItem : DataFormTextItemWithAffixBase {
        public static readonly BindableProperty MaskProperty;
        public static readonly BindableProperty MaskPlaceholderCharProperty;
        public static readonly BindableProperty AutofillContentTypeProperty;
        public static readonly BindableProperty MaxCharacterCountProperty;
        public static readonly BindableProperty MaxCharacterCountOverflowModeProperty;
        /// <summary>
        /// Empty on purpose: calling it runs the static constructor, which registers the bindable
        /// properties.
        /// </summary>
        internal static void Init() { }
        static DataFormMaskedItem() {
            var registrator = new BPRegistrar<DataFormMaskedItem>();
            // Takes the mask default from TextEdit, so the item and the editor start out with the
            // same mask.
            MaskProperty = registrator.Create("Mask", (string)TextEdit.MaskProperty.DefaultValue);
            AutofillContentTypeProperty = registrator.Create("AutofillContentType", AutofillContentType.None);
            MaskPlaceholderCharProperty = registrator.Create("MaskPlaceholderChar", '_');
            // The character limit starts at 0, with overflow mode None.
            MaxCharacterCountProperty = registrator.Create("MaxCharacterCount", 0);
            MaxCharacterCountOverflowModeProperty = registrator.Create("MaxCharacterCountOverflowMode", OverflowMode.None);
        }
        public string Mask {
            get => (string)GetValue(MaskProperty);
            set => SetValue(MaskProperty, value);
        }
        public char MaskPlaceholderChar {
            get => (char)GetValue(MaskPlaceholderCharProperty);
            set => SetValue(MaskPlaceholderCharProperty, value);
        }
        public AutofillContentType AutofillContentType {
            get => (AutofillContentType)GetValue(AutofillContentTypeProperty);
            set => SetValue(AutofillContentTypeProperty, value);
        }
        public int MaxCharacterCount {
            get { return (int)GetValue(MaxCharacterCountProperty); }
            set { SetValue(MaxCharacterCountProperty, value); }
        }
        public OverflowMode MaxCharacterCountOverflowMode {
            get { return (OverflowMode)GetValue(MaxCharacterCountOverflowModeProperty); }
            set { SetValue(MaxCharacterCountOverflowModeProperty, value); }
        }
        internal override EditorType EditorType { get => EditorType.Mask; }
        public DataFormMaskedItem() { }
        /// <summary>
        /// Values the attribute does not mark as set keep the defaults registered in the static
        /// constructor. For example, setting only Mask leaves MaskPlaceholderChar as '_'.
        /// </summary>
        internal DataFormMaskedItem(DataFormMaskedEditorAttribute editorAttribute) : base(editorAttribute) {
            if(editorAttribute.IsSet(nameof(Mask)))
                Mask = editorAttribute.Mask;
            if(editorAttribute.IsSet(nameof(MaskPlaceholderChar)))
                MaskPlaceholderChar = editorAttribute.MaskPlaceholderChar;
            if(editorAttribute.IsSet(nameof(AutofillContentType)))
                AutofillContentType = editorAttribute.AutofillContentType;
            if(editorAttribute.IsSet(nameof(MaxCharacterCount)))
                MaxCharacterCount = editorAttribute.MaxCharacterCount;
            if(editorAttribute.IsSet(nameof(MaxCharacterCountOverflowMode)))
                MaxCharacterCountOverflowMode = editorAttribute.MaxCharacterCountOverflowMode;

        }
        /// <summary>
        /// Builds on the base mapper, so the inherited mappings still apply. The cast throws
        /// InvalidCastException if the editor is not a TextEdit.
        /// </summary>
        internal override IDataFormPropertyMapper RegisterMapper(VisualElement editor) {
            var mapper = PropertyMapper.Create<DataFormMaskedItem, TextEdit>(this, (TextEdit)editor, base.RegisterMapper(editor));
            mapper.RegisterMapping<string>(MaskProperty, (e, v) => e.Mask = v);
            mapper.RegisterMapping<char>(MaskPlaceholderCharProperty, (e, v) => e.MaskPlaceholderChar = v);
            mapper.RegisterMapping<AutofillContentType>(AutofillContentTypeProperty, (e, v) => e.AutofillContentType = v);
            mapper.RegisterMapping<int>(MaxCharacterCountProperty, (e, v) => e.MaxCharacterCount = v);
            mapper.RegisterMapping<OverflowMode>(MaxCharacterCountOverflowModeProperty, (e, v) => e.MaxCharacterCountOverflowMode = v);
            // The inherited FontAutoScalingEnabledProperty is mapped here, where the editor type
            // is known.
            mapper.RegisterMapping<bool>(FontAutoScalingEnabledProperty, (e, v) => e.FontAutoScalingEnabled = v);
            return mapper;
        }
        /// <summary>
        /// Masked items are tied to string values.
        /// </summary>
        internal override System.Type GetDefaultPropertyType() => typeof(string);
    }
}
