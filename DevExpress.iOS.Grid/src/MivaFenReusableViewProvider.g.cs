// The classes the binding generator makes from the definitions of MivaFenPickerDataProvider, MivaFenReusableViewProvider in ApiDefinitions.cs.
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
	[Protocol (Name = "MivaFenPickerDataProvider", WrapperType = typeof (MivaFenPickerDataProviderWrapper))]
	public partial interface IDXGridPickerDataProvider : INativeObject, IDisposable {
		[Export ("getValueForIndex:")]
		NSObject GetValue (int index);

		[Export ("getTextForIndex:")]
		NSString GetText (int index);

		[Export ("getRowCount")]
		int GetRowCount ();

		[Export ("getRowIndex:")]
		int GetRowIndex (NSObject value);

		[Export ("valueDidChange:forRowIndex:")]
		void OnValueChanged (NSObject value, int rowIndex);

	}

	internal sealed class MivaFenPickerDataProviderWrapper : BaseWrapper, IDXGridPickerDataProvider {
		[Preserve (Conditional = true)]
		public MivaFenPickerDataProviderWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("getValueForIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSObject GetValue (int index)
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_int (this.Handle, Selector.GetHandle ("getValueForIndex:"), index);
			return Runtime.GetNSObject<NSObject> (ret);
		}

		[Export ("getTextForIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSString GetText (int index)
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_int (this.Handle, Selector.GetHandle ("getTextForIndex:"), index);
			return Runtime.GetNSObject<NSString> (ret);
		}

		[Export ("getRowCount")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public int GetRowCount ()
		{
			int ret;
			ret = global::ApiDefinition.Messaging.int_objc_msgSend (this.Handle, Selector.GetHandle ("getRowCount"));
			return ret;
		}

		[Export ("getRowIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public int GetRowIndex (NSObject value)
		{
			int ret;
			ret = global::ApiDefinition.Messaging.int_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("getRowIndex:"), value.GetNonNullHandle (nameof (value)));
			return ret;
		}

		[Export ("valueDidChange:forRowIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void OnValueChanged (NSObject value, int rowIndex)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, Selector.GetHandle ("valueDidChange:forRowIndex:"), value.GetNonNullHandle (nameof (value)), rowIndex);
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Grid_MivaFenPickerDataProvider", false)]
	[Model]
	public abstract partial class MivaFenPickerDataProvider : NSObject, IDXGridPickerDataProvider {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected MivaFenPickerDataProvider () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MivaFenPickerDataProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenPickerDataProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("getValueForIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject GetValue (int index)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getTextForIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString GetText (int index)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getRowCount")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int GetRowCount ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("getRowIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int GetRowIndex (NSObject value)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("valueDidChange:forRowIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnValueChanged (NSObject value, int rowIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

	[Protocol (Name = "MivaFenReusableViewProvider", WrapperType = typeof (MivaFenReusableViewProviderWrapper))]
	public partial interface IDXGridReusableViewProvider : INativeObject, IDisposable {
		[Export ("requestViewByIndex:")]
		UIView RequestViewByIndex (int visibleIndex);

		[Export ("updateView:withIndex:")]
		void UpdateView (UIView view, int visibleIndex);

		[Export ("storeAsFree:isForce:")]
		void StoreAsFree (UIView view, bool force);

		[Export ("updateView:isFocused:")]
		void UpdateView (UIView view, bool isFocused);

		[Export ("updateViewInfo:")]
		void UpdateViewInfo (MivaFenViewInfoBase viewInfo);

		[Export ("updateAppearanceOnUpdateView")]
		bool UpdateAppearanceOnUpdateView ();

	}

	internal sealed class MivaFenReusableViewProviderWrapper : BaseWrapper, IDXGridReusableViewProvider {
		[Preserve (Conditional = true)]
		public MivaFenReusableViewProviderWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("requestViewByIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UIView RequestViewByIndex (int visibleIndex)
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_int (this.Handle, Selector.GetHandle ("requestViewByIndex:"), visibleIndex);
			return Runtime.GetNSObject<UIView> (ret);
		}

		[Export ("updateView:withIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void UpdateView (UIView view, int visibleIndex)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int (this.Handle, Selector.GetHandle ("updateView:withIndex:"), view.GetNonNullHandle (nameof (view)), visibleIndex);
		}

		[Export ("storeAsFree:isForce:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void StoreAsFree (UIView view, bool force)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_bool (this.Handle, Selector.GetHandle ("storeAsFree:isForce:"), view.GetNonNullHandle (nameof (view)), force ? (byte) 1 : (byte) 0);
		}

		[Export ("updateView:isFocused:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void UpdateView (UIView view, bool isFocused)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_bool (this.Handle, Selector.GetHandle ("updateView:isFocused:"), view.GetHandle (), isFocused ? (byte) 1 : (byte) 0);
		}

		[Export ("updateViewInfo:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void UpdateViewInfo (MivaFenViewInfoBase viewInfo)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("updateViewInfo:"), viewInfo.GetNonNullHandle (nameof (viewInfo)));
		}

		[Export ("updateAppearanceOnUpdateView")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool UpdateAppearanceOnUpdateView ()
		{
			byte ret;
			ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("updateAppearanceOnUpdateView"));
			return ret != 0;
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Grid_MivaFenReusableViewProvider", false)]
	[Model]
	public abstract partial class MivaFenReusableViewProvider : NSObject, IDXGridReusableViewProvider {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected MivaFenReusableViewProvider () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MivaFenReusableViewProvider (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenReusableViewProvider (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("requestViewByIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView RequestViewByIndex (int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("updateView:withIndex:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateView (UIView view, int visibleIndex)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("storeAsFree:isForce:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void StoreAsFree (UIView view, bool force)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("updateView:isFocused:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateView (UIView view, bool isFocused)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("updateViewInfo:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void UpdateViewInfo (MivaFenViewInfoBase viewInfo)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("updateAppearanceOnUpdateView")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool UpdateAppearanceOnUpdateView ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool ShouldContainerApplyEdgeInsets {
			[Export ("shouldContainerApplyEdgeInsets")]
			get {
				throw new You_Should_Not_Call_base_In_This_Method ();
			}
		}

	}

}
