// The classes the binding generator makes from the definitions of DXChipContainer in DXChipContainer.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using System.Diagnostics.CodeAnalysis;
using CoreMedia;
using CoreAnimation;

namespace DevExpress.iOS.Editors {
	[Protocol (Name = "DXChipContainer", WrapperType = typeof (DXChipContainerWrapper))]
	public partial interface IDXChipContainer : INativeObject, IDisposable {
		[Export ("getChip")]
		DXChip GetChip ();

	}

	internal sealed class DXChipContainerWrapper : BaseWrapper, IDXChipContainer {
		[Preserve (Conditional = true)]
		public DXChipContainerWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("getChip")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public DXChip GetChip ()
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getChip"));
			return Runtime.GetNSObject<DXChip> (ret);
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Editors_DXChipContainer", false)]
	[Model]
	public abstract partial class DXChipContainer : NSObject, IDXChipContainer {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXChipContainer () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXChipContainer (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXChipContainer (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("getChip")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXChip GetChip ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

}
