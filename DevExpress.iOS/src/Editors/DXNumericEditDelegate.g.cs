// The classes the binding generator makes from the definitions of DXNumericEditDelegate in DXNumericEditDelegate.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using System.Diagnostics.CodeAnalysis;

namespace DevExpress.iOS.Editors {
	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Editors_DXNumericEditDelegate", false)]
	[Model]
	public partial class DXNumericEditDelegate : TextEditDelegate, IDXNumericEditDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXNumericEditDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXNumericEditDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXNumericEditDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

	}

}
