/*
 * Holds prefix, suffix and display-format strings as bindable properties on a data-form text item,
 * fills them from an editor attribute, and forwards them to the editor the item is attached to.
 * The internal constructor copies a value only when the attribute marks it as set, so unset values
 * keep the null default. RegisterMapper builds a typed mapper for a TextEdit or NumericEdit editor
 * and registers one setter per property.
 */
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataForm.Internal;
using PropertyMapper = DevExpress.Maui.DataForm.Internal.PropertyMapper;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;
using System;
namespace DevExpress.Maui.DataForm {
    public abstract class DataFormTextItemWithAffixBase : DataFormTextItemBase {
        public static readonly BindableProperty SuffixProperty = BindingUtils.Instance.CreateBindableProperty<DataFormTextItemWithAffixBase, string>(nameof(Suffix), null);
        public static readonly BindableProperty PrefixProperty = BindingUtils.Instance.CreateBindableProperty<DataFormTextItemWithAffixBase, string>(nameof(Prefix), null);
        public static readonly BindableProperty DisplayFormatProperty = BindingUtils.Instance.CreateBindableProperty<DataFormTextItemWithAffixBase, string>(nameof(DisplayFormat), null);
        public string Suffix {
            get { return (string)GetValue(SuffixProperty); }
            set { SetValue(SuffixProperty, value); }
        }
        public string Prefix {
            get { return (string)GetValue(PrefixProperty); }
            set { SetValue(PrefixProperty, value); }
        }
        public string DisplayFormat {
            get { return (string)GetValue(DisplayFormatProperty); }
            set { SetValue(DisplayFormatProperty, value); }
        }
        protected DataFormTextItemWithAffixBase() { }
        internal DataFormTextItemWithAffixBase(DataFormTextEditorWithAffixAttributeBase editorAttribute)
            : base(editorAttribute) {
            // Only values explicitly set on the attribute overwrite the properties, so an unset
            // attribute value never replaces the null default with the attribute's own value.
            if(editorAttribute.IsSet("Suffix"))
                Suffix = editorAttribute.Suffix;
            if(editorAttribute.IsSet("Prefix"))
                Prefix = editorAttribute.Prefix;
            if(editorAttribute.IsSet("DisplayFormat"))
                DisplayFormat = editorAttribute.DisplayFormat;
        }
        internal override IDataFormPropertyMapper RegisterMapper(VisualElement editor) {
            if(editor is TextEdit textEditor) {
                // The mapper the base class builds for the same editor is passed to Create
                // together with this item and the typed editor.
                var mapper = PropertyMapper.Create<DataFormTextItemWithAffixBase, TextEdit>(this, textEditor, base.RegisterMapper(editor));
                // Each mapping pairs a property of this item with a lambda that writes the value
                // to the editor's property of the same name.
                mapper.RegisterMapping<string>(DataFormTextItemWithAffixBase.PrefixProperty, (e, v) => e.Prefix = v);
                mapper.RegisterMapping<string>(DataFormTextItemWithAffixBase.SuffixProperty, (e, v) => e.Suffix = v);
                mapper.RegisterMapping<string>(DataFormTextItemWithAffixBase.DisplayFormatProperty, (e, v) => e.DisplayFormat = v);
                return mapper;
            }
            // This is a separate branch because Create and the lambdas are typed to the editor
            // class, and NumericEdit needs its own Prefix, Suffix and DisplayFormat setters.
            if(editor is NumericEdit numericEditor) {
                var mapper = PropertyMapper.Create<DataFormTextItemWithAffixBase, NumericEdit>(this, numericEditor, base.RegisterMapper(editor));
                mapper.RegisterMapping<string>(DataFormTextItemWithAffixBase.PrefixProperty, (e, v) => e.Prefix = v);
                mapper.RegisterMapping<string>(DataFormTextItemWithAffixBase.SuffixProperty, (e, v) => e.Suffix = v);
                mapper.RegisterMapping<string>(DataFormTextItemWithAffixBase.DisplayFormatProperty, (e, v) => e.DisplayFormat = v);
                return mapper;
            }
            // Editors other than TextEdit and NumericEdit throw, so derived items must create one
            // of these two.
            throw new NotSupportedException();
        }
    }
}
