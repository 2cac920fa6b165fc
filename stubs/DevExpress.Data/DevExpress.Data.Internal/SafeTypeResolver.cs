// Stand-in for DevExpress.Data.Internal.SafeTypeResolver (DevExpress.Data package).
using System;
using System.Reflection;

namespace DevExpress.Data.Internal {
	public static class SafeTypeResolver {
		/// <summary>
		/// The type of that full name in the assembly, or null.
		/// </summary>
		public static Type GetKnownType(Assembly assembly, string typeName) {
			return assembly?.GetType(typeName, false);
		}
	}
}
