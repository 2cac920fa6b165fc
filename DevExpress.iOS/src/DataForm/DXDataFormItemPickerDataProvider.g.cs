// The classes the binding generator makes from the definitions of DXDataFormItemPickerDataProvider in DXDataFormItemPickerDataProvider.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;

namespace DevExpress.iOS.DataForm {
	[Protocol (Name = "DXDataFormItemPickerDataProvider", WrapperType = typeof (DXDataFormItemPickerDataProviderWrapper))]
	public partial interface IDXDataFormItemPickerDataProvider : INativeObject, IDisposable {
		[Export ("getPickerData")]
		NSArray GetPickerData ();

		[Export ("isPickerSourceUpdated")]
		bool IsPickerSourceUpdated ();

	}

	internal sealed class DXDataFormItemPickerDataProviderWrapper : BaseWrapper, IDXDataFormItemPickerDataProvider {
		[Preserve (Conditional = true)]
		public DXDataFormItemPickerDataProviderWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("getPickerData")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSArray GetPickerData ()
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("getPickerData"));
			return Runtime.GetNSObject<NSArray> (ret);
		}

		[Export ("isPickerSourceUpdated")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsPickerSourceUpdated ()
		{
			byte ret;
			ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isPickerSourceUpdated"));
			return ret != 0;
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_DataForm_DXDataFormItemPickerDataProvider", false)]
	[Model]
	public abstract partial class DXDataFormItemPickerDataProvider : NSObject, IDXDataFormItemPickerDataProvider {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXDataFormItemPickerDataProvider () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXDataFormItemPickerDataProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXDataFormItemPickerDataProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("getPickerData")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSArray GetPickerData ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("isPickerSourceUpdated")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsPickerSourceUpdated ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

}
