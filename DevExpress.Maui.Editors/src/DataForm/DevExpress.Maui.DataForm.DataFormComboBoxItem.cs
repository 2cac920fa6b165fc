/*
 * Shows a bound property as a ComboBoxEdit and keeps the item's settings and the editor in step.
 * RegisterMapper chains onto the base mapper and forwards each bindable property to the editor.
 * The list of items comes from ItemsSource when it is set; otherwise it comes from a sequence the
 * caller passes in, or from the values of an enum property type. MakeItemSource rebuilds that
 * cached list and reports whether it changed. GetIndexByValue and GetValueByIndex then translate
 * between positions in the list and values, reading ValueMember when it is set.
 */
namespace DevExpress.Maui.DataForm;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataForm.Internal;
using PropertyMapper = DevExpress.Maui.DataForm.Internal.PropertyMapper;
using DevExpress.Maui.Editors;

public class DataFormComboBoxItem : DataFormTextItemBase {

	/// <summary>
	/// Creates every bindable property below, typed to this item class.
	/// </summary>
	static readonly BPRegistrar<DataFormComboBoxItem> builder = new BPRegistrar<DataFormComboBoxItem>();
	internal static void Init() { }
	/// <summary>
	/// Setting FilterMode converts the new value and writes it to FilterCondition. No mapping is
	/// registered for FilterMode, so it reaches the editor only through FilterCondition.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("Use FilterConditionProperty instead. This member is obsolete since v23.1 and may stop working in upcoming releases.", false)]
	public static readonly BindableProperty FilterModeProperty = builder.Create<FilterMode>("FilterMode", FilterMode.StartsWith, (x, ov, nv) => { x.FilterCondition = nv.ToFilterCondition(); }, bindingMode: BindingMode.OneWay);
	public static readonly BindableProperty ItemsSourceProperty = builder.Create<IEnumerable>("ItemsSource", bindingMode: BindingMode.OneWay);
	public static readonly BindableProperty DisplayMemberProperty = builder.Create<string>("DisplayMember", bindingMode: BindingMode.OneWay);
	public static readonly BindableProperty ValueMemberProperty = builder.Create<string>("ValueMember", bindingMode: BindingMode.OneWay);
	public static readonly BindableProperty ItemTemplateProperty = builder.Create<DataTemplate>("ItemTemplate", bindingMode: BindingMode.OneWay);
	public static readonly BindableProperty DisplayItemTemplateProperty = builder.Create<DataTemplate>("DisplayItemTemplate", bindingMode: BindingMode.OneWay);
	public static readonly BindableProperty IsFilterEnabledProperty = builder.Create("IsFilterEnabled", false, bindingMode: BindingMode.OneWay);
	public static readonly BindableProperty FilterConditionProperty = builder.Create("FilterCondition", DataFilterCondition.Contains, bindingMode: BindingMode.OneWay);
	/// <summary>
	/// The default comes from ComboBoxEditBase's own property default, so the item and a freshly
	/// created editor start with the same comparison.
	/// </summary>
	public static readonly BindableProperty FilterComparisonTypeProperty = builder.Create("FilterComparisonType", (StringComparison)(ComboBoxEditBase.FilterComparisonTypeProperty.DefaultValue), bindingMode: BindingMode.OneWay);
	public static readonly BindableProperty NoResultsFoundTextProperty = builder.Create<string>("NoResultsFoundText", bindingMode: BindingMode.OneWay);
	public static readonly BindableProperty PickerShowModeProperty = builder.Create("PickerShowMode", DropDownShowMode.DropDown, bindingMode: BindingMode.OneWay);

	internal override EditorType EditorType { get { return EditorType.Picker; } }

	public IEnumerable ItemsSource {
		get { return (IEnumerable)GetValue(ItemsSourceProperty); }
		set { SetValue(ItemsSourceProperty, value); }
	}
	public string DisplayMember {
		get { return (string)GetValue(DisplayMemberProperty); }
		set { SetValue(DisplayMemberProperty, value); }
	}
	public string ValueMember {
		get { return (string)GetValue(ValueMemberProperty); }
		set { SetValue(ValueMemberProperty, value); }
	}
	public DataTemplate ItemTemplate {
		get { return (DataTemplate)GetValue(ItemTemplateProperty); }
		set { SetValue(ItemTemplateProperty, value); }
	}
	public DataTemplate DisplayItemTemplate {
		get { return (DataTemplate)GetValue(DisplayItemTemplateProperty); }
		set { SetValue(DisplayItemTemplateProperty, value); }
	}
	public bool IsFilterEnabled {
		get { return (bool)GetValue(IsFilterEnabledProperty); }
		set { SetValue(IsFilterEnabledProperty, value); }
	}
	public DataFilterCondition FilterCondition {
		get { return (DataFilterCondition)GetValue(FilterConditionProperty); }
		set { SetValue(FilterConditionProperty, value); }
	}
	public StringComparison FilterComparisonType {
		get { return (StringComparison)GetValue(FilterComparisonTypeProperty); }
		set { SetValue(FilterComparisonTypeProperty, value); }
	}
	public string NoResultsFoundText {
		get { return (string)GetValue(NoResultsFoundTextProperty); }
		set { SetValue(NoResultsFoundTextProperty, value); }
	}
	public DropDownShowMode PickerShowMode {
		get { return (DropDownShowMode)GetValue(PickerShowModeProperty); }
		set { SetValue(PickerShowModeProperty, value); }
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("Use FilterCondition instead. This member is obsolete since v23.1 and may stop working in upcoming releases.", false)]
	public FilterMode FilterMode {
		get { return (FilterMode)GetValue(FilterModeProperty); }
		set { SetValue(FilterModeProperty, value); }
	}

	/// <summary>
	/// Null means no list has been built yet, or the property is not an enum. ActualItemsSource
	/// then returns a new empty list on each read, so callers never get null, but anything added to
	/// that list is lost.
	/// </summary>
	List<object>? actualItemsSource;
	public IList ActualItemsSource => actualItemsSource != null ? actualItemsSource : new List<object>(0);
	/// <summary>
	/// An explicit ItemsSource always rebuilds the list and returns true, without comparing it to
	/// the old list. Otherwise the method keeps the old list, rebuilds, and compares the two in
	/// order. For example, old [A,B] and new [A,B] returns false, and old null and new [A] returns
	/// true.
	/// </summary>
	internal bool MakeItemSource(IEnumerable pickerProviderItemSource) {
		if(ItemsSource != null) {
			MakeActualValues(ItemsSource);
			return true;
		} else {
			var oldValue = actualItemsSource;
			if(pickerProviderItemSource == null)
				TryUpdateAutoValues();
			else
				MakeActualValues(pickerProviderItemSource);
			// If exactly one of the two lists is null, the list changed. If both are null, it did
			// not.
			if(oldValue == null || actualItemsSource == null)
				return (oldValue == null) != (actualItemsSource == null);
			return !oldValue.SequenceEqual(actualItemsSource);
		}
	}
	/// <summary>
	/// Fills the list with every value of the enum, in the order Enum.GetValues gives. For any
	/// other type, or when the type can't be found, it clears the list to null.
	/// </summary>
	void TryUpdateAutoValues() {
		if(!TryGetType(PropertyAccessor, out Type? valueType) || !valueType!.GetTypeInfo().IsEnum) {
			actualItemsSource = null;
			return;
		}
		actualItemsSource = new List<object>();
		foreach(var item in Enum.GetValues(valueType))
			actualItemsSource.Add(item);
	}
	/// <summary>
	/// Prefers the declared property type and falls back to the runtime type of the current value
	/// on SourceObject. A null value or a missing accessor yields false.
	/// </summary>
	bool TryGetType(PropertyAccessor accessor, out Type? propertyType)
	{
		if(accessor == null) {
			propertyType = null;
			return false;
		}
		if(accessor.PropertyType != null) {
			propertyType = accessor.PropertyType;
			return true;
		} else {
			propertyType = accessor.GetValue(SourceObject)?.GetType();
			return propertyType != null;
		}
	}
	/// <summary>
	/// Does a linear scan, comparing the mapped value of each item with Equals. The first match
	/// wins when items repeat, and it returns -1 on an empty list or when nothing matches.
	/// </summary>
	internal int GetIndexByValue(object value) {
		if(ActualItemsSource == null || ActualItemsSource.Count <= 0)
			return -1;
		for(int i = 0; i < ActualItemsSource.Count; i++)
			if(Equals(GetActualSourceValue(ActualItemsSource[i]), value))
				return i;
		return -1;
	}
	/// <summary>
	/// An index outside 0..Count-1, including -1 from GetIndexByValue, yields null.
	/// </summary>
	internal object GetValueByIndex(int index) {
		if(index >= 0 && index < ActualItemsSource.Count) {
			var item = ActualItemsSource[index];
			return GetActualSourceValue(item);
		}
		return null;
	}

	/// <summary>
	/// Null elements are dropped, so positions refer to the filtered list. For example, [A, null,
	/// B] puts B at index 1. A null source leaves the current list untouched.
	/// </summary>
	void MakeActualValues(IEnumerable itemSource) {
		if(itemSource == null)
			return;
		actualItemsSource = new List<object>();
		foreach(var item in itemSource) {
			if(item != null)
				actualItemsSource.Add(item);
		}
	}
	/// <summary>
	/// The accessor is created once, from the type of the first item it reads, and reused for every
	/// later item. It is not reset when ValueMember changes.
	/// </summary>
	PropertyAccessor? actualValuePropertyAccessor;
	object GetActualSourceValue(object item) {
		if(actualValuePropertyAccessor == null && !string.IsNullOrEmpty(ValueMember))
			actualValuePropertyAccessor = PropertyAccessor.Create(item.GetType(), ValueMember);
		return actualValuePropertyAccessor != null ? actualValuePropertyAccessor.GetValue(item) : item;
	}

	public DataFormComboBoxItem() {
	}
	/// <summary>
	/// Copies only the values set explicitly on the attribute, so any value left unset keeps its
	/// bindable-property default.
	/// </summary>
	internal DataFormComboBoxItem(DataFormComboBoxEditorAttribute editorAttribute)
		: base(editorAttribute) {
		if(editorAttribute.IsSet(nameof(DisplayMember)))
			DisplayMember = editorAttribute.DisplayMember;
		if(editorAttribute.IsSet(nameof(ValueMember)))
			ValueMember = editorAttribute.ValueMember;
		if(editorAttribute.IsSet(nameof(NoResultsFoundText)))
			NoResultsFoundText = editorAttribute.NoResultsFoundText;
		if(editorAttribute.IsSet(nameof(IsFilterEnabled)))
			IsFilterEnabled = editorAttribute.IsFilterEnabled;
		if(editorAttribute.IsSet(nameof(FilterCondition)))
			FilterCondition = editorAttribute.FilterCondition;
		if(editorAttribute.IsSet(nameof(FilterComparisonType)))
			FilterComparisonType = editorAttribute.FilterComparisonType;
		if(editorAttribute.IsSet(nameof(PickerShowMode)))
			PickerShowMode = editorAttribute.PickerShowMode;
	}
	internal override Type? GetDefaultPropertyType() {
		return null;
	}
	private protected sealed override VisualElement? CreateEditor() {
		return new ComboBoxEdit();
	}
	/// <summary>
	/// When ItemsSource is null, the editor receives ActualItemsSource instead, so it shows the
	/// items from the passed-in sequence or the enum values.
	/// </summary>
	internal override IDataFormPropertyMapper RegisterMapper(VisualElement editor) {
		var res = PropertyMapper.Create(this, (ComboBoxEdit)editor, base.RegisterMapper(editor));
		res.RegisterMapping<IEnumerable>(ItemsSourceProperty, (e, v) => { e.ItemsSource = v ?? ActualItemsSource; });
		res.RegisterMapping<string>(DisplayMemberProperty, (e, v) => { e.DisplayMember = v; });
		res.RegisterMapping<string>(ValueMemberProperty, (e, v) => { e.ValueMember = v; });
		res.RegisterMapping<DataTemplate>(ItemTemplateProperty, (e, v) => { e.ItemTemplate = v; });
		res.RegisterMapping<bool>(IsFilterEnabledProperty, (e, v) => { e.IsFilterEnabled = v; });
		res.RegisterMapping<DataFilterCondition>(FilterConditionProperty, (e, v) => { e.FilterCondition = v; });
		res.RegisterMapping<StringComparison>(FilterComparisonTypeProperty, (e, v) => { e.FilterComparisonType = v; });
		res.RegisterMapping<DataTemplate>(DisplayItemTemplateProperty, (e, v) => { e.DisplayItemTemplate = v; });
		res.RegisterMapping<string>(NoResultsFoundTextProperty, (e, v) => { e.NoResultsFoundText = v; });
		res.RegisterMapping<DropDownShowMode>(PickerShowModeProperty, (e, v) => { e.PickerShowMode = v; });
		// FontAutoScalingEnabled is inherited from the base item and is forwarded here because the
		// base mapper is not typed to ComboBoxEdit.
		res.RegisterMapping<bool>(FontAutoScalingEnabledProperty, (e, v) => { e.FontAutoScalingEnabled = v; });
		return res;
	}
}
