/*
 * Configures a plain text column whose editor is a TextEdit carrying the column's mask, mask
 * placeholder character and keyboard. The three properties start from the editor's own bindable
 * defaults, so an untouched column leaves the editor in its default state. SetupEditor applies the
 * base styling first and then copies these values onto the editor.
 */
namespace DevExpress.Maui.DataGrid {
	using DevExpress.Maui.Core;
	using DevExpress.Maui.Core.Internal;
	using DevExpress.Maui.DataGrid.Internal;
	using DevExpress.Maui.Editors;
	using Microsoft.Maui;
	using Microsoft.Maui.Controls;
	public class TextColumn : AffixTextColumnBase {
		#region Properties
		/// <summary>
		/// Unlike the font properties of the base class, these three properties register no change
		/// callback; their values are applied to an editor in SetupEditor.
		/// </summary>
		public static readonly BindableProperty MaskProperty = BindingUtils.Instance.CreateBindableProperty<TextColumn, string>("Mask", (string)TextEdit.MaskProperty.DefaultValue, BindingMode.TwoWay);
		public string Mask {
			get { return (string)GetValue(MaskProperty); }
			set { SetValue(MaskProperty, value); }
		}
		public static readonly BindableProperty MaskPlaceholderCharProperty = BindingUtils.Instance.CreateBindableProperty<TextColumn, char>("MaskPlaceholderChar", (char)TextEdit.MaskPlaceholderCharProperty.DefaultValue, BindingMode.TwoWay);
		public char MaskPlaceholderChar {
			get { return (char)GetValue(MaskPlaceholderCharProperty); }
			set { SetValue(MaskPlaceholderCharProperty, value); }
		}
		public static readonly BindableProperty KeyboardProperty = BindingUtils.Instance.CreateBindableProperty<TextColumn, Keyboard>("Keyboard", (Keyboard)TextEditBase.KeyboardProperty.DefaultValue, BindingMode.TwoWay);
		public Keyboard Keyboard {
			get { return (Keyboard)GetValue(KeyboardProperty); }
			set { SetValue(KeyboardProperty, value); }
		}
		#endregion
		protected override VisualElement CreateEditorCore(bool isAutoRow) {
			return new TextEdit();
		}
		protected override void SetupEditor(VisualElement editableView, bool isAutoRow) {
			base.SetupEditor(editableView, isAutoRow);
			// The cast relies on CreateEditorCore returning a TextEdit; any other editor type
			// throws InvalidCastException here.
			var editor = (TextEdit)editableView;
			editor.Keyboard = Keyboard;
			editor.Mask = Mask;
			editor.MaskPlaceholderChar = MaskPlaceholderChar;
		}
		internal static void Init() { }
		internal override void Accept(IGridColumnVisitor visitor) => visitor.Visit(this);
	}
}
