using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;

using ApiDefinition;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

#nullable enable

namespace DevExpress.iOS.Grid
{
	[Register("MivaFenSettings", true)]
	public unsafe class MivaFenSettings : NSObject
	{
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	    static readonly NativeHandle class_ptr =
			Class.GetHandle ("MivaFenSettings");

		public override NativeHandle ClassHandle => class_ptr;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MivaFenSettings () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == typeof (Messaging).Assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected MivaFenSettings (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (Messaging).Assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal MivaFenSettings (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (Messaging).Assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("initWithRowSettings:andColumnSettings:andHeaderSettings:andTotalSummarySettings:andDataProvider:andAllowCascadeUpdate:andAllowCascadeTreeCreation:andGridAction:")]
		public MivaFenSettings (MivaFenRowSettings rowSettings, MivaFenColumnSettings[] columnSettings, MivaFenRowHeaderSettings headerSettings, MivaFenTotalSummarySettings totalSummarySettings, NSObject dataProvider, bool allowCascadeUpdate, bool allowCascadeTreeCreation, NSObject gridActionDelegate) : base (NSObjectFlag.Empty)
		{
			if (rowSettings is null)
				throw new ArgumentNullException (nameof (rowSettings));
			var nativerowSettings = rowSettings.GetNonNullHandle (nameof (rowSettings));
			if (columnSettings is null)
				throw new ArgumentNullException (nameof (columnSettings));
			if (headerSettings is null)
				throw new ArgumentNullException (nameof (headerSettings));
			var nativeheaderSettings = headerSettings.GetNonNullHandle (nameof (headerSettings));
			if (totalSummarySettings is null)
				throw new ArgumentNullException (nameof (totalSummarySettings));
			var nativetotalSummarySettings = totalSummarySettings.GetNonNullHandle (nameof (totalSummarySettings));
			if (dataProvider is null)
				throw new ArgumentNullException (nameof (dataProvider));
			var nativedataProvider = dataProvider.GetNonNullHandle (nameof (dataProvider));
			if (gridActionDelegate is null)
				throw new ArgumentNullException (nameof (gridActionDelegate));
			var nativegridActionDelegate = gridActionDelegate.GetNonNullHandle (nameof (gridActionDelegate));
			var nscolumnSettings = NSArray.FromNSObjects (columnSettings);
			IsDirectBinding = GetType ().Assembly == typeof (Messaging).Assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_bool_NativeHandle (this.Handle, Selector.GetHandle ("initWithRowSettings:andColumnSettings:andHeaderSettings:andTotalSummarySettings:andDataProvider:andAllowCascadeUpdate:andAllowCascadeTreeCreation:andGridAction:"), nativerowSettings, nscolumnSettings.Handle, nativeheaderSettings, nativetotalSummarySettings, nativedataProvider, allowCascadeUpdate ? (byte) 1 : (byte) 0, allowCascadeTreeCreation ? (byte) 1 : (byte) 0, nativegridActionDelegate), "initWithRowSettings:andColumnSettings:andHeaderSettings:andTotalSummarySettings:andDataProvider:andAllowCascadeUpdate:andAllowCascadeTreeCreation:andGridAction:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_bool_NativeHandle (this.SuperHandle, Selector.GetHandle ("initWithRowSettings:andColumnSettings:andHeaderSettings:andTotalSummarySettings:andDataProvider:andAllowCascadeUpdate:andAllowCascadeTreeCreation:andGridAction:"), nativerowSettings, nscolumnSettings.Handle, nativeheaderSettings, nativetotalSummarySettings, nativedataProvider, allowCascadeUpdate ? (byte) 1 : (byte) 0, allowCascadeTreeCreation ? (byte) 1 : (byte) 0, nativegridActionDelegate), "initWithRowSettings:andColumnSettings:andHeaderSettings:andTotalSummarySettings:andDataProvider:andAllowCascadeUpdate:andAllowCascadeTreeCreation:andGridAction:");
			}
			nscolumnSettings.Dispose ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool AllowLoadMore {
			[Export ("allowLoadMore")]
			get {
				bool retval;
				if (IsDirectBinding) {
					retval = Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("allowLoadMore")) != 0;
				} else {
					retval = Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("allowLoadMore")) != 0;
				}
				return retval;
			}

			[Export ("setAllowLoadMore:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setAllowLoadMore:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setAllowLoadMore:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool AllowPullToRefresh {
			[Export ("allowPullToRefresh")]
			get {
				bool retval;
				if (IsDirectBinding) {
					retval = Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("allowPullToRefresh")) != 0;
				} else {
					retval = Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("allowPullToRefresh")) != 0;
				}
				return retval;
			}

			[Export ("setAllowPullToRefresh:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setAllowPullToRefresh:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setAllowPullToRefresh:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject DataProvider {
			[Export ("dataProvider")]
			get {
				NSObject retval;
				if (IsDirectBinding) {
					retval = Runtime.GetNSObject (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("dataProvider")))!;
				} else {
					retval = Runtime.GetNSObject (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("dataProvider")))!;
				}
				return retval;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject GridActionDelegate {
			[Export ("gridActionDelegate")]
			get {
				NSObject retval;
				if (IsDirectBinding) {
					retval = Runtime.GetNSObject (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("gridActionDelegate")))!;
				} else {
					retval = Runtime.GetNSObject (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("gridActionDelegate")))!;
				}
				return retval;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MivaFenRowHeaderSettings HeaderSettings {
			[Export ("headerSettings")]
			get {
				MivaFenRowHeaderSettings? retval;
				if (IsDirectBinding) {
					retval = Runtime.GetNSObject<MivaFenRowHeaderSettings> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("headerSettings")));
				} else {
					retval = Runtime.GetNSObject<MivaFenRowHeaderSettings> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("headerSettings")));
				}
				return retval!;
			}

			[Export ("setHeaderSettings:")]
			set {
				if (value is null)
					throw new ArgumentNullException (nameof (value));
				var nativevalue = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setHeaderSettings:"), nativevalue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setHeaderSettings:"), nativevalue);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MivaFenLayoutSettings LayoutSettings {
			[Export ("layoutSettings")]
			get {
				MivaFenLayoutSettings? retval;
				if (IsDirectBinding) {
					retval = Runtime.GetNSObject<MivaFenLayoutSettings> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("layoutSettings")));
				} else {
					retval = Runtime.GetNSObject<MivaFenLayoutSettings> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("layoutSettings")));
				}
				return retval!;
			}

			[Export ("setLayoutSettings:")]
			set {
				var nativevalue = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setLayoutSettings:"), nativevalue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setLayoutSettings:"), nativevalue);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MivaFenRowSettings RowSettings {
			[Export ("rowSettings")]
			get {
				MivaFenRowSettings? retval;
				if (IsDirectBinding) {
					retval = Runtime.GetNSObject<MivaFenRowSettings> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("rowSettings")));
				} else {
					retval = Runtime.GetNSObject<MivaFenRowSettings> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("rowSettings")));
				}
				return retval!;
			}

			[Export ("setRowSettings:")]
			set {
				if (value is null)
					throw new ArgumentNullException (nameof (value));
				var nativevalue = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setRowSettings:"), nativevalue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setRowSettings:"), nativevalue);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual MivaFenTotalSummarySettings TotalSummarySettings {
			[Export ("totalSummarySettings")]
			get {
				MivaFenTotalSummarySettings? retval;
				if (IsDirectBinding) {
					retval = Runtime.GetNSObject<MivaFenTotalSummarySettings> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("totalSummarySettings")));
				} else {
					retval = Runtime.GetNSObject<MivaFenTotalSummarySettings> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("totalSummarySettings")));
				}
				return retval!;
			}

			[Export ("setTotalSummarySettings:")]
			set {
				if (value is null)
					throw new ArgumentNullException (nameof (value));
				var nativevalue = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setTotalSummarySettings:"), nativevalue);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setTotalSummarySettings:"), nativevalue);
				}
			}
		}
	}

	[Register("MivaFenSwipeButtonViewInfo", true)]
	public unsafe class MivaFenSwipeButtonViewInfo : MivaFenViewInfoBase
	{
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	    static readonly NativeHandle class_ptr =
			Class.GetHandle ("MivaFenSwipeButtonViewInfo");

		public override NativeHandle ClassHandle => class_ptr;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MivaFenSwipeButtonViewInfo () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == typeof (Messaging).Assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected MivaFenSwipeButtonViewInfo (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == typeof (Messaging).Assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal MivaFenSwipeButtonViewInfo (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == typeof (Messaging).Assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double Width {
			[Export ("width")]
			get {
				if (IsDirectBinding) {
					return Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("width"));
				} else {
					return Messaging.Double_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("width"));
				}
			}

			[Export ("setWidth:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_Double (this.Handle, Selector.GetHandle ("setWidth:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_Double (this.SuperHandle, Selector.GetHandle ("setWidth:"), value);
				}
			}
		}
	}
}
