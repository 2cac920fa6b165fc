/*
 * Maps raw filter-field values to display text. Update copies the merged FilterFieldSettings into
 * bindable properties. Member, format, type and source setters pass ResetCache, and FieldType also
 * passes OnFieldTypeChanged, so the lazily built lookup tables and cached reflection accessors are
 * dropped. The tables are built from ActualValues, which is ItemsSource, else the enum members of
 * FieldType, else AllTableValues. GetActualDisplayText formats values directly when there is no
 * DisplayMember, except for non-enum values of an enum field, which are parsed and then looked up
 * in a table.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;

namespace DevExpress.Maui.Core.Internal {
	internal sealed class FieldDataProvider : BindableBase {
		/// <summary>
		/// Every member of FieldType when it is an enum, otherwise null; it serves as the source
		/// only while ItemsSource is null.
		/// </summary>
		List<object> autoValues;
		/// <summary>
		/// Maps each actual value to its text, with and without DisplayFormat applied; built on
		/// first use from ActualValues.
		/// </summary>
		Dictionary<object, string> formattedDisplayTexts;
		Dictionary<object, string> unformattedDisplayTexts;
		/// <summary>
		/// Set without ResetCache because it only gates UseLookUpValues and is not used to build
		/// the tables.
		/// </summary>
		internal bool ShowValuesOutOfFilter {
			get { return GetValue<bool>(); }
			private set { SetValue(value); }
		}
		internal string ValueMember {
			get { return GetValue<string>(); }
			private set { SetValue(value, ResetCache); }
		}
		internal string DisplayMember {
			get { return GetValue<string>(); }
			private set { SetValue(value, ResetCache); }
		}
		internal string DisplayFormat {
			get { return GetValue<string>(); }
			private set { SetValue(value, ResetCache); }
		}
		internal Type FieldType {
			get { return GetValue<Type>(); }
			private set { SetValue(value, OnFieldTypeChanged); }
		}
		internal IEnumerable ItemsSource {
			get { return GetValue<IEnumerable>(); }
			private set { SetValue(value, ResetCache); }
		}
		internal IEnumerable AllTableValues {
			get { return GetValue<IEnumerable>(); }
			// The only externally settable source, used as a fallback when there is neither an
			// ItemsSource nor an enum FieldType.
			set { SetValue(value, ResetCache); }
		}
		internal IEnumerable LookupItemsSource {
			get {
				return ItemsSource != null ? ItemsSource : autoValues;
			}
		}
		internal IEnumerable ActualValues {
			get { return LookupItemsSource != null ? LookupItemsSource : AllTableValues; }
		}
		internal bool UseLookUpValues {
			get { return ActualValues != null && ShowValuesOutOfFilter; }
		}
		PropertyAccessor valueAccessor;
		PropertyAccessor displayTextAccessor;
		Dictionary<object, string> FormattedDisplayTexts {
			get {
				if (formattedDisplayTexts == null)
					formattedDisplayTexts = CreateDisplayTextTable(true);
				return formattedDisplayTexts;
			}
		}
		Dictionary<object, string> UnformattedDisplayTexts {
			get {
				if (unformattedDisplayTexts == null)
					unformattedDisplayTexts = CreateDisplayTextTable(false);
				return unformattedDisplayTexts;
			}
		}
		FilterFieldSettings Settings { get; }
		public FieldDataProvider() : this(null) { }
		public FieldDataProvider(IFilterFieldSettingsOwner settings) {
			Settings = new FilterFieldSettings(settings);
		}
		public void Refresh() {
			Update(null);
		}
		/// <summary>
		/// Refresh passes null, so Settings supplies every value on its own; each setter below runs
		/// its change callback.
		/// </summary>
		public void Update(IFilterFieldSettingsOwner additionalSettings) {
			Settings.SetAdditionalSettings(additionalSettings);
			ValueMember = Settings.ValueMember;
			DisplayMember = Settings.DisplayMember;
			DisplayFormat = Settings.DisplayFormat;
			FieldType = Settings.FieldType;
			ShowValuesOutOfFilter = Settings.ShowValuesOutOfFilter;
			ItemsSource = Settings.ItemsSource;
		}
		/// <summary>
		/// The accessors are cleared as well, since a new member name or source may need a
		/// different property or item type.
		/// </summary>
		void ResetCache() {
			formattedDisplayTexts = null;
			unformattedDisplayTexts = null;
			valueAccessor = null;
			displayTextAccessor = null;
		}
		public object GetActualValue(object obj) {
			if(string.IsNullOrEmpty(ValueMember))
				return obj;
			if (valueAccessor == null)
				valueAccessor = PropertyAccessor.Create(obj.GetType(), ValueMember, null);
			return valueAccessor != null ? valueAccessor.GetValue(obj) : obj;
		}
		string GetDisplayValue(object obj, bool format) {
			if (string.IsNullOrEmpty(DisplayMember))
				return format ? DisplayTextHelper.Instance.GetDisplayText(DisplayFormat, obj) : obj.ToString();
			if (displayTextAccessor == null)
				displayTextAccessor = PropertyAccessor.Create(obj.GetType(), DisplayMember, null);
			// The named display property is absent on this item type, so the item's text is null.
			if (displayTextAccessor == null)
				return null;
			return format ? DisplayTextHelper.Instance.GetDisplayText(DisplayFormat, displayTextAccessor.GetValue(obj)) : displayTextAccessor.GetValue(obj)?.ToString();
		}
		Dictionary<object, string> CreateDisplayTextTable(bool format) {
			var res = new Dictionary<object, string>();
			var source = ActualValues;
			if(source != null) {
				foreach (object obj in source) {
					// Null items and null actual values are skipped. The first item with a given actual value wins.
					if(obj != null) {
						var key = GetActualValue(obj);
						if(key != null && !res.ContainsKey(key))
							res.Add(key, GetDisplayValue(obj, format));
					}
				}
			}
			return res;
		}
		public string GetActualDisplayText(object obj) {
			return GetActualDisplayText(obj, true);
		}
		public string GetActualDisplayText(object obj, bool format) {
			if(obj == null)
				return string.Empty;
			string res;
			if(string.IsNullOrEmpty(DisplayMember)) {
				var value = default(object);
				// Example: with an enum FieldType, the string "Red" parses to that enum's Red
				// member and is looked up in the tables, whose keys are the enum values. If
				// parsing fails, or obj is already an enum, it is formatted directly, whatever
				// format says.
				if(TryGetEnumValue(obj, ref value))
					obj = value;
				else
					return DisplayTextHelper.Instance.GetDisplayText(DisplayFormat, obj);
			}
			if(format) {
				if(FormattedDisplayTexts.TryGetValue(obj, out res))
					return res;
			} else {
				if(UnformattedDisplayTexts.TryGetValue(obj, out res))
					return res;
			}
			// The value is missing from the table, or the table is empty because ActualValues is
			// null.
			return string.Empty;
		}
		bool TryGetEnumValue(object value, ref object result) {
			try {
				var fieldType = FieldType;
				var valueType = value.GetType();
				// Parsing runs only when the value isn't already an enum. Enum.Parse throws on
				// names it does not recognise, and the catch turns that into false.
				if(fieldType.IsEnum && !valueType.IsEnum) {
					result = Enum.Parse(fieldType, value.ToString());
					return true;
				}
				return false;
			} catch {
				return false;
			}
		}
		public void TryUpdateAutoValues() {
			// The enum members are stored boxed, so they match the boxed enum keys that
			// TryGetEnumValue produces.
			if(!FieldType.GetTypeInfo().IsEnum) {
				autoValues = null;
				return;
			}
			autoValues = new List<object>();
			foreach(var v in Enum.GetValues(FieldType)) {
				autoValues.Add(v);
			}
		}
		void OnFieldTypeChanged() {
			ResetCache();
			TryUpdateAutoValues();
		}
	}
}
