// Stand-in for DevExpress.Data.DataColumnInfo (DevExpress.Data).
using System;
using System.ComponentModel;
namespace DevExpress.Data {
	/// <summary>A column of a data controller: a named property of the rows, read through its descriptor.</summary>
	public class DataColumnInfo {
		public DataColumnInfo(PropertyDescriptor descriptor) {
			PropertyDescriptor = descriptor ?? throw new ArgumentNullException(nameof(descriptor));
		}
		public PropertyDescriptor PropertyDescriptor { get; }
		public string Name => PropertyDescriptor.Name;
		public string Caption => PropertyDescriptor.DisplayName;
		public Type Type => PropertyDescriptor.PropertyType;
		public bool ReadOnly => PropertyDescriptor.IsReadOnly;
		/// <summary>The value type of the column.</summary>
		public Type GetDataType() => Type;
		public int Index { get; internal set; } = -1;
		public object GetValue(object row) => row == null ? null : PropertyDescriptor.GetValue(row);
		public void SetValue(object row, object value) => PropertyDescriptor.SetValue(row, value);
		public override string ToString() => Name;
	}
}
