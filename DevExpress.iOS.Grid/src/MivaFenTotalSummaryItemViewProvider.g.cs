// The classes the binding generator makes from the definitions of MivaFenTotalSummaryItemViewProvider in MivaFenTotalSummaryItemViewProvider.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using System.Runtime.Versioning;

namespace DevExpress.iOS.Grid {
	[Register ("MivaFenTotalSummaryItemViewProvider", true)]
	public partial class MivaFenTotalSummaryItemViewProvider : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MivaFenTotalSummaryItemViewProvider");

		public override NativeHandle ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MivaFenTotalSummaryItemViewProvider () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MivaFenTotalSummaryItemViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenTotalSummaryItemViewProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[Export ("initWithViewInfo:andDataProvider:andVisibleIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public MivaFenTotalSummaryItemViewProvider (MivaFenTotalSummaryItemViewInfo viewInfo, NSObject dataProvider, int visibleIndex) : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle_int (this.Handle, Selector.GetHandle ("initWithViewInfo:andDataProvider:andVisibleIndex:"), viewInfo.GetNonNullHandle (nameof (viewInfo)), dataProvider.GetNonNullHandle (nameof (dataProvider)), visibleIndex), "initWithViewInfo:andDataProvider:andVisibleIndex:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_int (this.SuperHandle, Selector.GetHandle ("initWithViewInfo:andDataProvider:andVisibleIndex:"), viewInfo.GetNonNullHandle (nameof (viewInfo)), dataProvider.GetNonNullHandle (nameof (dataProvider)), visibleIndex), "initWithViewInfo:andDataProvider:andVisibleIndex:");
			}
		}

	}
}
