// Stand-in for DevExpress.Data.Helpers.DictionaryListAdapter (DevExpress.Data).
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
namespace DevExpress.Data.Helpers {
	/// <summary>
	/// A list of dictionaries, bound as rows whose properties are the dictionaries' keys
	/// (the keys of the first row, or the given column names).
	/// </summary>
	public class DictionaryListAdapter : BindingListAdapterBase, ITypedList {
		readonly string[] columnNames;
		public DictionaryListAdapter(IList source, ItemPropertyNotificationMode itemPropertyNotificationMode, string[] columnNames)
			: base(source, itemPropertyNotificationMode) {
			this.columnNames = columnNames;
		}
		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) {
			string[] names = columnNames;
			if(names == null) {
				var first = Source.Count > 0 ? Source[0] as IDictionary : null;
				names = first == null ? Array.Empty<string>() : first.Keys.Cast<object>().Select(k => k?.ToString()).ToArray();
			}
			return new PropertyDescriptorCollection(names.Select(n => (PropertyDescriptor)new DictionaryPropertyDescriptor(n)).ToArray());
		}
		public string GetListName(PropertyDescriptor[] listAccessors) => string.Empty;
		sealed class DictionaryPropertyDescriptor : PropertyDescriptor {
			public DictionaryPropertyDescriptor(string name) : base(name, null) { }
			public override Type ComponentType => typeof(IDictionary);
			public override bool IsReadOnly => false;
			public override Type PropertyType => typeof(object);
			public override bool CanResetValue(object component) => false;
			public override object GetValue(object component) => component is IDictionary d && d.Contains(Name) ? d[Name] : null;
			public override void ResetValue(object component) { }
			public override void SetValue(object component, object value) { if(component is IDictionary d) { d[Name] = value; OnValueChanged(component, EventArgs.Empty); } }
			public override bool ShouldSerializeValue(object component) => false;
		}
	}
}
