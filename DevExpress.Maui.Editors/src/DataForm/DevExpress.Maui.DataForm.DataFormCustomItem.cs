/*
 * Hosts a caller-supplied View as the item's editor instead of building one. Because EditorView is
 * the content property, a view declared inside the item in XAML becomes the editor: CreateEditor
 * returns it and InnerEditor exposes it. Each change of EditorView is passed to a HotReloadHelper,
 * which also supplies the item's visual children. When the view is an EditBase, the mapper also
 * forwards font auto-scaling and reapplies the enabled state whenever IgnoreFormIsReadOnly
 * changes.
 */
namespace DevExpress.Maui.DataForm;

using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataForm.Internal;
using PropertyMapper = DevExpress.Maui.DataForm.Internal.PropertyMapper;
using DevExpress.Maui.Editors;

[ContentProperty(nameof(EditorView))]
public class DataFormCustomItem : DataFormItem, IVisualTreeElement {

	public static readonly BindableProperty EditorViewProperty = BindingUtils.Instance.CreateBindableProperty<DataFormCustomItem, View?>(nameof(EditorView), null, BindingMode.OneWay, propertyChanged: EditorViewChanged);
	/// <summary>
	/// Two-way by default, so a binding on the hosted view can carry the edited value back through
	/// the item.
	/// </summary>
	public static readonly BindableProperty EditorValueProperty = BindingUtils.Instance.CreateBindableProperty<DataFormCustomItem, object?>(nameof(EditorValue), null, BindingMode.TwoWay);
	public static readonly BindableProperty IgnoreFormIsReadOnlyProperty = BindingUtils.Instance.CreateBindableProperty<DataFormCustomItem, bool>(nameof(IgnoreFormIsReadOnly), false, BindingMode.OneWay);

	internal static void Init() { }

	internal override EditorType EditorType { get { return EditorType.Custom; } }

	internal override VisualElement? InnerEditor => EditorView;

	public View? EditorView {
		get { return (View)GetValue(EditorViewProperty); }
		set { SetValue(EditorViewProperty, value); }
	}
	public object? EditorValue {
		get { return GetValue(EditorValueProperty); }
		set { SetValue(EditorValueProperty, value); }
	}
	static void EditorViewChanged(BindableObject bindable, object oldValue, object newValue)
	{
		((DataFormCustomItem)bindable).OnEditorViewChanged(oldValue as View, newValue as View);
	}
	public bool IgnoreFormIsReadOnly {
		get { return (bool)GetValue(IgnoreFormIsReadOnlyProperty); }
		set { SetValue(IgnoreFormIsReadOnlyProperty, value); }
	}

	HotReloadHelper hotReloadHelper;
	public DataFormCustomItem() {
		hotReloadHelper = new HotReloadHelper(this);
	}
	internal override Type GetDefaultPropertyType() {
		return null!;
	}
	private protected sealed override VisualElement? CreateEditor() {
		return EditorView;
	}
	void OnEditorViewChanged(View? oldView, View? newView)
	{
		hotReloadHelper.OnChildChanged(oldView, newView);
	}
	/// <summary>
	/// Only EditBase views get the extra mappings; any other view uses the base mappings alone.
	/// </summary>
	internal override IDataFormPropertyMapper RegisterMapper(VisualElement editor) {
		if(editor is EditBase editBase) {
			var editorPropertyMapper = PropertyMapper.Create(this, editBase, base.RegisterMapper(editor));
			editorPropertyMapper.RegisterMapping<bool>(FontAutoScalingEnabledProperty, (e, v) => { e.FontAutoScalingEnabled = v; });
			editorPropertyMapper.RegisterMapping<bool>(IgnoreFormIsReadOnlyProperty, ApplyIsEnabled);
			return editorPropertyMapper;
		}
		return PropertyMapper.Create(this, editor, base.RegisterMapper(editor));
	}
	/// <summary>
	/// The passed value is not used: the state is recomputed from the item. With
	/// IgnoreFormIsReadOnly set, only the item's IsEnabled counts. Otherwise NestedIsEnabled must
	/// also be true, so IsEnabled true with NestedIsEnabled false disables the view.
	/// </summary>
	protected override void ApplyIsEnabled(VisualElement e, bool value) {
		if(IgnoreFormIsReadOnly) {
			e.IsEnabled = IsEnabled;
		} else {
			e.IsEnabled = IsEnabled && NestedIsEnabled;
		}
	}
	IReadOnlyList<IVisualTreeElement> IVisualTreeElement.GetVisualChildren() => hotReloadHelper.GetVisualChildren();
}
