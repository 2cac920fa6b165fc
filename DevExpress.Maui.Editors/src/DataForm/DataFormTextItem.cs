/*
 * Describes the plain text item of the data form, adding autofill, character-limit and
 * overflow-mode settings on top of its affix base. Values come either from an editor attribute in
 * the internal constructor or from bindings. RegisterMapper then links each of these bindable
 * properties to the matching TextEdit property, so later changes on the item reach the editor.
 */
using System;

using DevExpress.Maui.Editors;
using DevExpress.Maui.DataForm.Internal;
using DevExpress.Maui.Core.Internal;

using DevExpress.Maui.Core;
using Microsoft.Maui;
using PropertyMapper = DevExpress.Maui.DataForm.Internal.PropertyMapper;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm {
	public class DataFormTextItem : DataFormTextItemWithAffixBase {
		public static readonly BindableProperty AutofillContentTypeProperty;
		public static readonly BindableProperty MaxCharacterCountProperty;
		public static readonly BindableProperty MaxCharacterCountOverflowModeProperty;
		/// <summary>
		/// Empty; a call forces the static constructor to register the properties.
		/// </summary>
		internal static void Init() { }
		static DataFormTextItem() {
			var registrator = new BPRegistrar<DataFormTextItem>();
			AutofillContentTypeProperty = registrator.Create<AutofillContentType>("AutofillContentType", AutofillContentType.None);
			MaxCharacterCountProperty = registrator.Create<int>("MaxCharacterCount", 0);
			MaxCharacterCountOverflowModeProperty = registrator.Create<OverflowMode>("MaxCharacterCountOverflowMode", Editors.OverflowMode.None);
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
		internal override EditorType EditorType {
			get { return EditorType.Text;  }
		}
		public DataFormTextItem() { }
		/// <summary>
		/// The base constructor copies the shared settings first, then this one takes only the
		/// three values the attribute marks as set.
		/// </summary>
		internal DataFormTextItem(DataFormTextEditorAttribute editorAttribute) : base(editorAttribute) { 
			if(editorAttribute.IsSet("AutofillContentType"))
				AutofillContentType = editorAttribute.AutofillContentType;
			if(editorAttribute.IsSet("MaxCharacterCount"))
				MaxCharacterCount = editorAttribute.MaxCharacterCount;
			if(editorAttribute.IsSet("MaxCharacterCountOverflowMode"))
				MaxCharacterCountOverflowMode = editorAttribute.MaxCharacterCountOverflowMode;
		}
		/// <summary>
		/// Reports string as this item's default value type.
		/// </summary>
		internal override Type GetDefaultPropertyType() {
			return typeof(string);
		}
		internal override IDataFormPropertyMapper RegisterMapper(VisualElement editor) {
			// The base mapper is passed in as the parent, so mappings from the base classes stay
			// active and this call adds to them. The cast throws InvalidCastException if the
			// editor is not a TextEdit.
			var mapper = PropertyMapper.Create(this, (TextEdit)editor, base.RegisterMapper(editor));
			mapper.RegisterMapping<AutofillContentType>(AutofillContentTypeProperty, (TextEdit e, AutofillContentType v) => { e.AutofillContentType = v; });
			// Each lambda takes the new property value and assigns it to the editor. For example,
			// setting MaxCharacterCount to 20 on the item sets TextEdit.MaxCharacterCount to 20.
			mapper.RegisterMapping<int>(MaxCharacterCountProperty, (TextEdit e, int v) => { e.MaxCharacterCount = v; });
			mapper.RegisterMapping<OverflowMode>(MaxCharacterCountOverflowModeProperty, (TextEdit e, OverflowMode v) => { e.MaxCharacterCountOverflowMode = v; });
			mapper.RegisterMapping<bool>(DataFormItem.FontAutoScalingEnabledProperty, (TextEdit e, bool v) => { e.FontAutoScalingEnabled = v; });
			return mapper;
		}
	}
}
