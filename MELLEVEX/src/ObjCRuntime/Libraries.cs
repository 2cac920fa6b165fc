/*
 * Exposes, through a nested static class, the handle that dlopen returns for the main program when
 * it is given a null path.
 */
using System;

using Foundation;
using CoreFoundation;
using QuartzCore;
using ObjCRuntime;
using SceneKit;
using ModelIO;
using CoreAnimation;

namespace ObjCRuntime {

	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	static class Libraries {

		public static class __Internal {
			[System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "This is not used but required to match the template")]
			public static readonly nint Handle = Dlfcn.dlopen (null, 0);
		}
	}
}
