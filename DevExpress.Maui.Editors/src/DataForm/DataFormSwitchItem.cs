/*
 * Describes a data form item edited with a MAUI Switch and holding bool values. Three bindable
 * properties store the alignment and the two colors. The internal constructor fills them from an
 * editor attribute, and CustomizeEditor later copies them onto the Switch that CreateEditor
 * returns. Alignment is always applied, but the colors are copied only when they have been set on
 * the item.
 */
using System;

using DevExpress.Maui.DataForm.Internal;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.DataForm {
	public class DataFormSwitchItem : DataFormItem {
		public static readonly BindableProperty EditorHorizontalAlignmentProperty;
		public static readonly BindableProperty OnColorProperty;
		public static readonly BindableProperty ThumbColorProperty;
		/// <summary>
		/// Empty; calling it runs the static constructor first, which registers the three
		/// properties.
		/// </summary>
		internal static void Init() { }
		static DataFormSwitchItem() {
			var registrator = new DevExpress.Maui.Core.Internal.BPRegistrar<DataFormSwitchItem>();
			EditorHorizontalAlignmentProperty = registrator.Create<LayoutAlignment>("EditorHorizontalAlignment", LayoutAlignment.Start, null, null, null, BindingMode.OneWay);
			// The default is null, so CustomizeEditor checks IsSet rather than the value before
			// copying a color.
			OnColorProperty = registrator.Create<Color>("OnColor", null, null, null, null, BindingMode.OneWay);
			ThumbColorProperty = registrator.Create<Color>("ThumbColor", null, null, null, null, BindingMode.OneWay);
		}
		internal override EditorType EditorType { get { return EditorType.Switch; } }
		public LayoutAlignment EditorHorizontalAlignment {
			get { return (LayoutAlignment)GetValue(EditorHorizontalAlignmentProperty); }
			set { SetValue(EditorHorizontalAlignmentProperty, value); }
		}
		public Color OnColor {
			get { return (Color)GetValue(OnColorProperty); }
			set { SetValue(OnColorProperty, value); }
		}
		public Color ThumbColor {
			get { return (Color)GetValue(ThumbColorProperty); }
			set { SetValue(ThumbColorProperty, value); }
		}
		public DataFormSwitchItem() { }
		/// <summary>
		/// Copies only the values the attribute reports as set, so the rest keep their registered
		/// defaults.
		/// </summary>
		internal DataFormSwitchItem(DataFormSwitchEditorAttribute editorAttribute) : base(editorAttribute) {
			if(editorAttribute.IsSet("EditorHorizontalAlignment"))
				EditorHorizontalAlignment = editorAttribute.EditorHorizontalAlignment;
			if(editorAttribute.IsSet("OnColor"))
				OnColor = editorAttribute.OnColorValue;
			if(editorAttribute.IsSet("ThumbColor"))
				ThumbColor = editorAttribute.ThumbColorValue;
		}
		internal override Type GetDefaultPropertyType() {
			return typeof(bool);
		}
		internal override LayoutAlignment GetEditorAlignment() {
			return EditorHorizontalAlignment;
		}
		/// <summary>
		/// Sealed so that derived items keep the Switch that CustomizeEditor casts to.
		/// </summary>
		private protected sealed override VisualElement CreateEditor() {
			return new Switch();
		}
		protected override void CustomizeEditor(VisualElement editor) {
			base.CustomizeEditor(editor);
			var editSwitch = (Switch)editor;
			// Applied every time; with the Start default the switch sits at the start of its cell
			// and does not expand, since the second argument is false.
			editSwitch.HorizontalOptions = new LayoutOptions(EditorHorizontalAlignment, false);
			// An unset color leaves the Switch's own color alone instead of overwriting it with
			// null.
			if(IsSet(OnColorProperty))
				editSwitch.OnColor = OnColor;
			if(IsSet(ThumbColorProperty))
				editSwitch.ThumbColor = ThumbColor;
		}
	}
}
