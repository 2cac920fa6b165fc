// The classes the binding generator makes from the definitions of MivaFenCellDataProvider in MivaFenCellDataProvider.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using System.Diagnostics.CodeAnalysis;

namespace DevExpress.iOS.Grid {
	[Protocol (Name = "MivaFenCellDataProvider", WrapperType = typeof (MivaFenCellDataProviderWrapper))]
	public partial interface IDXGridCellDataProvider : INativeObject, IDisposable {
		[Export ("getValueOfField:withRowVisibleIndex:")]
		NSObject GetValue (NSString fieldName, int visibleIndex);

		[Export ("getDisplayTextOfField:withRowVisibleIndex:")]
		NSString GetDisplayText (NSString fieldName, int visibleIndex);

		[Export ("getDisplayTextOfValue:ofField:withRowVisibleIndex:")]
		NSString GetDisplayText (NSObject value, NSString fieldName, int visibleIndex);

		[Export ("setValueOfField:withRowVisibleIndex:value:")]
		NSString SetCellValue (NSString fieldName, int visibleIndex, NSObject value);

		[Export ("getErrorOfValue:ofField:withRowVisibleIndex:")]
		NSString GetError (NSObject value, NSString fieldName, int visibleIndex);

	}

	internal sealed class MivaFenCellDataProviderWrapper : BaseWrapper, IDXGridCellDataProvider {
		[Preserve (Conditional = true)]
		public MivaFenCellDataProviderWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("getValueOfField:withRowVisibleIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSObject GetValue (NSString fieldName, int visibleIndex)
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_int (this.Handle, Selector.GetHandle ("getValueOfField:withRowVisibleIndex:"), fieldName.GetNonNullHandle (nameof (fieldName)), visibleIndex);
			return Runtime.GetNSObject<NSObject> (ret);
		}

		[Export ("getDisplayTextOfField:withRowVisibleIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSString GetDisplayText (NSString fieldName, int visibleIndex)
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_int (this.Handle, Selector.GetHandle ("getDisplayTextOfField:withRowVisibleIndex:"), fieldName.GetNonNullHandle (nameof (fieldName)), visibleIndex);
			return Runtime.GetNSObject<NSString> (ret);
		}

		[Export ("getDisplayTextOfValue:ofField:withRowVisibleIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSString GetDisplayText (NSObject value, NSString fieldName, int visibleIndex)
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_int (this.Handle, Selector.GetHandle ("getDisplayTextOfValue:ofField:withRowVisibleIndex:"), value.GetHandle (), fieldName.GetHandle (), visibleIndex);
			return Runtime.GetNSObject<NSString> (ret);
		}

		[Export ("setValueOfField:withRowVisibleIndex:value:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSString SetCellValue (NSString fieldName, int visibleIndex, NSObject value)
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_int_NativeHandle (this.Handle, Selector.GetHandle ("setValueOfField:withRowVisibleIndex:value:"), fieldName.GetNonNullHandle (nameof (fieldName)), visibleIndex, value.GetHandle ());
			return Runtime.GetNSObject<NSString> (ret);
		}

		[Export ("getErrorOfValue:ofField:withRowVisibleIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSString GetError (NSObject value, NSString fieldName, int visibleIndex)
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle_NativeHandle_int (this.Handle, Selector.GetHandle ("getErrorOfValue:ofField:withRowVisibleIndex:"), value.GetHandle (), fieldName.GetHandle (), visibleIndex);
			return Runtime.GetNSObject<NSString> (ret);
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Grid_MivaFenCellDataProvider", false)]
	[Model]
	public abstract partial class MivaFenCellDataProvider : NSObject, IDXGridCellDataProvider {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected MivaFenCellDataProvider () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MivaFenCellDataProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenCellDataProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("getValueOfField:withRowVisibleIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject GetValue (NSString fieldName, int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getDisplayTextOfField:withRowVisibleIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString GetDisplayText (NSString fieldName, int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getDisplayTextOfValue:ofField:withRowVisibleIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString GetDisplayText (NSObject value, NSString fieldName, int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("setValueOfField:withRowVisibleIndex:value:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString SetCellValue (NSString fieldName, int visibleIndex, NSObject value)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getErrorOfValue:ofField:withRowVisibleIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString GetError (NSObject value, NSString fieldName, int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

}
