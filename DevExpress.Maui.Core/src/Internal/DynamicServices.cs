/*
 * Lazily gets the container service and the CRUD detail form service. When a getter finds its
 * field null, it loads the Editors assembly and runs the static constructor of a registrar type
 * inside it. It then returns whatever the field holds, which is still null if nothing assigned it.
 * Each internal setter accepts one assignment and throws on a second.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using DevExpress.Utils;

namespace DevExpress.Maui.Core.Internal {
	public static class DynamicServices {
		const string EditorsAssemblyName = "DevExpress.Maui.Editors";
		static IDXDisplayContainerService containerService;
		public static IDXDisplayContainerService ContainerService {
			get {
				if(containerService == null) LoadServicesFromEditors();
				return containerService;
			}
			internal set {
				if(containerService != null) throw new InvalidOperationException("ContainerService already exists.");
				containerService = value;
			}
		}

		static ICrudDetailFormService crudDetailFormService;
		public static ICrudDetailFormService CrudDetailFormService {
			get {
				if(crudDetailFormService == null) LoadServicesFromEditors();
				return crudDetailFormService;
			}
			internal set {
				if(crudDetailFormService != null) throw new InvalidOperationException("CrudDetailFormService already exists.");
				crudDetailFormService = value;
			}
		}

		static void LoadServicesFromEditors() {
			Assembly editorsAssembly = null;
			try {
				editorsAssembly = AssemblyHelper.LoadDXAssembly(EditorsAssemblyName);
			} catch(Exception ex) {
				// Any load failure becomes a FileLoadException that names the needed reference and
				// keeps the original exception as its inner exception.
				throw new FileLoadException($"Assembly {EditorsAssemblyName} is not loaded. Include {EditorsAssemblyName} in your project references.", ex);
			}
			// A static constructor runs at most once, so a later call made while a field is still
			// null will not run it again.
			RuntimeHelpers.RunClassConstructor(editorsAssembly.GetType("DevExpress.Maui.Editors.Internal.DynamicServiceRegistrar").TypeHandle);
		}
	}
}
