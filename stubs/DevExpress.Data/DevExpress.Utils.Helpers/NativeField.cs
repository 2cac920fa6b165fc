// Stand-in for DevExpress.Utils.Helpers.NativeField (DevExpress.Data package).
using System;
using System.Reflection;

namespace DevExpress.Utils.Helpers {
	/// <summary>
	/// Finds a private field of a framework type by reflection, trying each given name in turn;
	/// null when the type is null or has none of them.
	/// </summary>
	public static class NativeField {
		public static FieldInfo Ensure(Type type, params string[] names) {
			if(type == null) return null;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
			foreach(string name in names) {
				FieldInfo field = type.GetField(name, flags);
				if(field != null) return field;
			}
			return null;
		}
	}
}
