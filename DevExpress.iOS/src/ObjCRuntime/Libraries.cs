using System;

namespace ObjCRuntime {
	/// <summary>
	/// The native libraries that this binding's fields are read from. The DevExpress frameworks
	/// are linked into the app itself, so their symbols are looked up in the process image.
	/// </summary>
	static partial class Libraries {
		static public class __Internal {
			static public readonly IntPtr Handle = Dlfcn.dlopen (null, 0);
		}
	}
}
