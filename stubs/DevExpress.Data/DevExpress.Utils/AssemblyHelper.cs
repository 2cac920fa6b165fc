// Stand-in for DevExpress.Utils.AssemblyHelper (DevExpress.Data package).
using System;
using System.Linq;
using System.Reflection;

namespace DevExpress.Utils {
	public static class AssemblyHelper {
		/// <summary>
		/// The assembly of that name: the loaded one, or else one loaded by name.
		/// </summary>
		public static Assembly LoadDXAssembly(string assemblyName) {
			return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName) ?? Assembly.Load(new AssemblyName(assemblyName));
		}
	}
}
