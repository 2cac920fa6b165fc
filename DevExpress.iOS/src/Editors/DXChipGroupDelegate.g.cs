// The classes the binding generator makes from the definitions of DXChipGroupDelegate in DXChipGroupDelegate.cs.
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
	[Protocol (Name = "DXChipGroupDelegate", WrapperType = typeof (DXChipGroupDelegateWrapper))]
	public partial interface IDXChipGroupDelegate : INativeObject, IDisposable {
		[Export ("tap:")]
		void DidTap (DXChip chip);

		[Export ("confirmedTap:")]
		void DidConfirmedTap (DXChip chip);

		[Export ("doubleTap:")]
		void DidDoubleTap (DXChip chip);

		[Export ("longPress:")]
		void DidLongPress (DXChip chip);

		[Export ("onLayoutChanged")]
		void OnLayoutChanged ();

	}

	internal sealed class DXChipGroupDelegateWrapper : BaseWrapper, IDXChipGroupDelegate {
		[Preserve (Conditional = true)]
		public DXChipGroupDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("tap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DidTap (DXChip chip)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("tap:"), chip.GetNonNullHandle (nameof (chip)));
		}

		[Export ("confirmedTap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DidConfirmedTap (DXChip chip)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("confirmedTap:"), chip.GetNonNullHandle (nameof (chip)));
		}

		[Export ("doubleTap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DidDoubleTap (DXChip chip)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("doubleTap:"), chip.GetNonNullHandle (nameof (chip)));
		}

		[Export ("longPress:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DidLongPress (DXChip chip)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("longPress:"), chip.GetNonNullHandle (nameof (chip)));
		}

		[Export ("onLayoutChanged")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void OnLayoutChanged ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("onLayoutChanged"));
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Editors_DXChipGroupDelegate", false)]
	[Model]
	public abstract partial class DXChipGroupDelegate : NSObject, IDXChipGroupDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXChipGroupDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXChipGroupDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXChipGroupDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("tap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidTap (DXChip chip)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("confirmedTap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidConfirmedTap (DXChip chip)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("doubleTap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidDoubleTap (DXChip chip)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("longPress:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidLongPress (DXChip chip)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("clearIconDidTap:andIcon:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ClearIconDidTapAndIcon (DXChip chip, DXIconSettings icon)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("onLayoutChanged")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnLayoutChanged ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

}
