// The classes the binding generator makes from the definitions of MivaFenTotalSummarySettings in MivaFenTotalSummarySettings.cs.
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
	[Register ("MivaFenTotalSummarySettings", true)]
	public partial class MivaFenTotalSummarySettings : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MivaFenTotalSummarySettings");

		public override NativeHandle ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MivaFenTotalSummarySettings () : base (NSObjectFlag.Empty)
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
		protected MivaFenTotalSummarySettings (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenTotalSummarySettings (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[Export ("initWithShowTotalSummary:andPanelHeight:andTotalSummaryItemViewInfo:andViewProviders:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public MivaFenTotalSummarySettings (bool showTotalSummary, double panelHeight, NSObject[] viewInfo, NSObject[] viewProviders) : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_bool_Double_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("initWithShowTotalSummary:andPanelHeight:andTotalSummaryItemViewInfo:andViewProviders:"), showTotalSummary ? (byte) 1 : (byte) 0, panelHeight, NSArray.FromNSObjects (viewInfo).Handle, NSArray.FromNSObjects (viewProviders).Handle), "initWithShowTotalSummary:andPanelHeight:andTotalSummaryItemViewInfo:andViewProviders:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_bool_Double_NativeHandle_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithShowTotalSummary:andPanelHeight:andTotalSummaryItemViewInfo:andViewProviders:"), showTotalSummary ? (byte) 1 : (byte) 0, panelHeight, NSArray.FromNSObjects (viewInfo).Handle, NSArray.FromNSObjects (viewProviders).Handle), "initWithShowTotalSummary:andPanelHeight:andTotalSummaryItemViewInfo:andViewProviders:");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject[] ViewInfo {
			[Export ("viewInfo")]
			get {
				NativeHandle ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("viewInfo"));
				} else {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("viewInfo"));
				}
				return CFArray.ArrayFromHandle<NSObject> (ret);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject[] ViewProviders {
			[Export ("viewProviders")]
			get {
				NativeHandle ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("viewProviders"));
				} else {
					ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("viewProviders"));
				}
				return CFArray.ArrayFromHandle<NSObject> (ret);
			}
		}

	}
}
