// Stand-in for DevExpress.Utils.Guard (DevExpress.Data package).
using System;

namespace DevExpress.Utils {
	public static class Guard {
		public static void ArgumentNotNull(object value, string name) {
			if(value == null)
				throw new ArgumentNullException(name);
		}
		public static void ArgumentIsNotNullOrEmpty(string value, string name) {
			if(value == null)
				throw new ArgumentNullException(name);
			if(value.Length == 0)
				throw new ArgumentException("The string cannot be empty.", name);
		}
	}
}
