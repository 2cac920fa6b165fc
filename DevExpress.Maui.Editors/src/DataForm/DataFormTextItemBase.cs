/*
 * Base for data form items that use a text-style editor. It declares the shared text settings
 * (label, placeholder, keyboard, return key, casing, read-only, clear icon) as bindable
 * properties, fills them from an editor attribute, creates a TextEdit by default and maps each
 * property onto the editor. GetActualIsReadOnly combines read-only state from three sources, and
 * both IsReadOnly and the internal NestedIsReadOnly reach the editor only through that combined
 * result. The keyboard mapping is added only for editor kinds that have a Keyboard property.
 */
using DevExpress.Maui.Editors;
using DevExpress.Maui.DataForm.Internal;
using DevExpress.Maui.Core.Internal;

using DevExpress.Maui.Core;
using Microsoft.Maui;
using PropertyMapper = DevExpress.Maui.DataForm.Internal.PropertyMapper;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm {
	public abstract class DataFormTextItemBase : DataFormItem {
		public static readonly BindableProperty InplaceLabelTextProperty;
		public static readonly BindableProperty IsInplaceLabelFloatingProperty;
		public static readonly BindableProperty PlaceholderProperty;
		public static readonly BindableProperty KeyboardProperty;
		public static readonly BindableProperty ReturnTypeProperty;
		public static readonly BindableProperty CharacterCasingProperty;
		public static readonly BindableProperty IsReadOnlyProperty;
		public static readonly BindableProperty ClearIconVisibilityProperty;
		/// <summary>
		/// Internal flag registered beside IsReadOnly; in GetActualIsReadOnly it can only raise the
		/// read-only state, never lower it.
		/// </summary>
		internal static readonly BindableProperty NestedIsReadOnlyProperty;
		static DataFormTextItemBase() {
			var registrator = new BPRegistrar<DataFormTextItemBase>();
			InplaceLabelTextProperty = registrator.Create<string>("InplaceLabelText", null);
			IsInplaceLabelFloatingProperty = registrator.Create<bool>("IsInplaceLabelFloating", false);
			PlaceholderProperty = registrator.Create<string>("Placeholder", null);
			KeyboardProperty = registrator.Create<Keyboard>("Keyboard", Keyboard.Default);
			ReturnTypeProperty = registrator.Create<ReturnType>("ReturnType", ReturnType.Default);
			CharacterCasingProperty = registrator.Create<CharacterCasing>("CharacterCasing", CharacterCasing.Normal);
			IsReadOnlyProperty = registrator.Create<bool>("IsReadOnly", false);
			ClearIconVisibilityProperty = registrator.Create<IconVisibility>("ClearIconVisibility", IconVisibility.Auto);
			NestedIsReadOnlyProperty = registrator.Create<bool>("NestedIsReadOnly", false);
		}
		public string InplaceLabelText {
			get { return (string)GetValue(InplaceLabelTextProperty); }
			set { SetValue(InplaceLabelTextProperty, value); }
		}
		public bool IsInplaceLabelFloating {
			get { return (bool)GetValue(IsInplaceLabelFloatingProperty); }
			set { SetValue(IsInplaceLabelFloatingProperty, value); }
		}
		public string Placeholder {
			get { return (string)GetValue(PlaceholderProperty); }
			set { SetValue(PlaceholderProperty, value); }
		}
		public Keyboard Keyboard {
			get { return (Keyboard)GetValue(KeyboardProperty); }
			set { SetValue(KeyboardProperty, value); }
		}
		public ReturnType ReturnType {
			get { return (ReturnType)GetValue(ReturnTypeProperty); }
			set { SetValue(ReturnTypeProperty, value); }
		}
		public CharacterCasing CharacterCasing {
			get { return (CharacterCasing)GetValue(CharacterCasingProperty); }
			set { SetValue(CharacterCasingProperty, value); }
		}
		public bool IsReadOnly {
			get { return (bool)GetValue(IsReadOnlyProperty); }
			set { SetValue(IsReadOnlyProperty, value); }
		}
		public IconVisibility ClearIconVisibility {
			get { return (IconVisibility)GetValue(ClearIconVisibilityProperty); }
			set { SetValue(ClearIconVisibilityProperty, value); }
		}
		/// <summary>
		/// Computed on each read, with no stored value or change notice of its own; the mappers
		/// below re-read it whenever either read-only property changes.
		/// </summary>
		public bool ActualIsReadOnly { get { return GetActualIsReadOnly(); } }
		/// <summary>
		/// Null when the inner editor is missing or is not an EditBase.
		/// </summary>
		public string DisplayText { get { return (InnerEditor as EditBase)?.DisplayText; } }
		/// <summary>
		/// Any true source wins, checked in this order: the property accessor's read-only flag, an
		/// explicitly set IsReadOnly, then an explicitly set NestedIsReadOnly; otherwise the result
		/// is the registered default, false. For example, with IsReadOnly set to false and
		/// NestedIsReadOnly set to true, the result is true. Setting IsReadOnly to false therefore
		/// cannot unlock a read-only accessor or nested item.
		/// </summary>
		bool GetActualIsReadOnly() {
			// A null accessor gives null, which is treated like false.
			bool? readOnly = PropertyAccessor?.IsReadOnly;
			if(readOnly == true)
				return true;
			if(IsSet(IsReadOnlyProperty) && IsReadOnly)
				return true;
			if(IsSet(NestedIsReadOnlyProperty) && NestedIsReadOnly)
				return true;
			return (bool)IsReadOnlyProperty.DefaultValue;
		}
		internal bool NestedIsReadOnly {
			get { return (bool)GetValue(NestedIsReadOnlyProperty); }
			set { SetValue(NestedIsReadOnlyProperty, value); }
		}
		protected DataFormTextItemBase() { }
		/// <summary>
		/// Each value is copied only when the attribute reports it as set, so unset ones keep their
		/// registered defaults; the keyboard comes from KeyboardValue.
		/// </summary>
		internal DataFormTextItemBase(DataFormTextEditorAttributeBase editorAttribute) : base(editorAttribute) {
			if(editorAttribute.IsSet("InplaceLabelText"))
				InplaceLabelText = editorAttribute.InplaceLabelText;
			if(editorAttribute.IsSet("IsInplaceLabelFloating"))
				IsInplaceLabelFloating = editorAttribute.IsInplaceLabelFloating;
			if(editorAttribute.IsSet("Placeholder"))
				Placeholder = editorAttribute.Placeholder;
			if(editorAttribute.IsSet("Keyboard"))
				Keyboard = editorAttribute.KeyboardValue;
			if(editorAttribute.IsSet("ReturnType"))
				ReturnType = editorAttribute.ReturnType;
			if(editorAttribute.IsSet("CharacterCasing"))
				CharacterCasing = editorAttribute.CharacterCasing;
			if(editorAttribute.IsSet("IsReadOnly"))
				IsReadOnly = editorAttribute.IsReadOnly;
			if(editorAttribute.IsSet("ClearIconVisibility"))
				ClearIconVisibility = editorAttribute.ClearIconVisibility;
		}
		private protected override VisualElement CreateEditor() {
			return new TextEdit();
		}
		internal override IDataFormPropertyMapper RegisterMapper(VisualElement editor) {
			// Chains onto the base mapper; the cast throws InvalidCastException if the editor is
			// not an EditBase.
			var mapper = PropertyMapper.Create(this, (EditBase)editor, base.RegisterMapper(editor));
			// Both lambdas ignore their incoming value and assign ActualIsReadOnly, so a change to
			// either property pushes the combined result rather than the raw one.
			mapper.RegisterMultiMapping<bool>(mapper.CreateMapping(IsReadOnlyProperty, (EditBase e, bool v) => { e.IsReadOnly = ActualIsReadOnly; }), mapper.CreateMapping(NestedIsReadOnlyProperty, (EditBase e, bool v) => { e.IsReadOnly = ActualIsReadOnly; }));
			mapper.RegisterMapping<string>(PlaceholderProperty, (EditBase e, string v) => { e.PlaceholderText = v; });
			mapper.RegisterMapping<CharacterCasing>(CharacterCasingProperty, (EditBase e, CharacterCasing v) => { e.CharacterCasing = v; });
			mapper.RegisterMapping<bool>(IsInplaceLabelFloatingProperty, (EditBase e, bool v) => { e.IsLabelFloating = v; });
			mapper.RegisterMapping<string>(InplaceLabelTextProperty, (EditBase e, string v) => { e.LabelText = v; });
			mapper.RegisterMapping<ReturnType>(ReturnTypeProperty, (EditBase e, ReturnType v) => { e.ReturnType = v; });
			mapper.RegisterMapping<IconVisibility>(ClearIconVisibilityProperty, (EditBase e, IconVisibility v) => { e.ClearIconVisibility = v; });
			mapper.RegisterMapping<bool>(DataFormItem.FontAutoScalingEnabledProperty, (EditBase e, bool v) => { e.FontAutoScalingEnabled = v; });
			// Keyboard is mapped only for TextEditBase or ItemsEditBase editors, tested in that
			// order, through a second mapper that wraps the first. For any other EditBase the
			// Keyboard property never reaches the editor.
			if(editor is TextEditBase textEditBase) {
				var mapper2 = PropertyMapper.Create(this, textEditBase, mapper);
				mapper2.RegisterMapping<Keyboard>(KeyboardProperty, (TextEditBase e, Keyboard v) => { e.Keyboard = v; });
				return mapper2;
			} else if(editor is ItemsEditBase itemsEditBase) {
				var mapper2 = PropertyMapper.Create(this, itemsEditBase, mapper);
				mapper2.RegisterMapping<Keyboard>(KeyboardProperty, (ItemsEditBase e, Keyboard v) => { e.Keyboard = v; });
				return mapper2;
			}
			return mapper;
		}
		protected override void CustomizeEditor(VisualElement editor) {
			base.CustomizeEditor(editor);
			// Writes the combined read-only state straight onto the editor; editors that are not
			// an EditBase are left as they are.
			if(editor is EditBase editBase) {
				editBase.IsReadOnly = ActualIsReadOnly;
			}
		}
	}
}
