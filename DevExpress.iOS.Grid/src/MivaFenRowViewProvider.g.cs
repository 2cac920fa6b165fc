// The classes the binding generator makes from the definitions of MivaFenRowViewProvider in MivaFenRowViewProvider.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using DevExpress.Mobile.Utils;

namespace DevExpress.iOS.Grid {
	[Register ("MivaFenRowViewProvider", true)]
	public partial class MivaFenRowViewProvider : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MivaFenRowViewProvider");

		public override NativeHandle ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MivaFenRowViewProvider () : base (NSObjectFlag.Empty)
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
		protected MivaFenRowViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenRowViewProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[Export ("initWithCellViewInfo:andSwipeButtons:andFullSwipeType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public MivaFenRowViewProvider (MivaFenCellViewInfo[] cellViewInfo, MivaFenRowSwipeButtonSettings[] swipeButtons, int fullSwipeType) : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle_int (this.Handle, Selector.GetHandle ("initWithCellViewInfo:andSwipeButtons:andFullSwipeType:"), NSArray.FromNSObjects (cellViewInfo).Handle, NSArray.FromNSObjects (swipeButtons).Handle, fullSwipeType), "initWithCellViewInfo:andSwipeButtons:andFullSwipeType:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_int (this.SuperHandle, Selector.GetHandle ("initWithCellViewInfo:andSwipeButtons:andFullSwipeType:"), NSArray.FromNSObjects (cellViewInfo).Handle, NSArray.FromNSObjects (swipeButtons).Handle, fullSwipeType), "initWithCellViewInfo:andSwipeButtons:andFullSwipeType:");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MivaFenCellViewInfo[] CellViewInfo {
			[Export ("cellViewInfo")]
			get {
				NativeHandle ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("cellViewInfo"));
				} else {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("cellViewInfo"));
				}
				return CFArray.ArrayFromHandle<MivaFenCellViewInfo> (ret);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MivaFenRowSwipeButtonSettings[] SwipeButtons {
			[Export ("swipeButtons")]
			get {
				NativeHandle ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("swipeButtons"));
				} else {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("swipeButtons"));
				}
				return CFArray.ArrayFromHandle<MivaFenRowSwipeButtonSettings> (ret);
			}
		}

	}
}
