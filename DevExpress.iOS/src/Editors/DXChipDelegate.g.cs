// The classes the binding generator makes from the definitions of DXChipDelegate in DXChipDelegate.cs.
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
	[Protocol (Name = "DXChipDelegate", WrapperType = typeof (DXChipDelegateWrapper))]
	public partial interface IDXChipDelegate : INativeObject, IDisposable {
		[Export ("didTap:")]
		void DidTap (DXChip chip);

		[Export ("didConfirmedTap:")]
		void DidConfirmedTap (DXChip chip);

		[Export ("didDoubleTap:")]
		void DidDoubleTap (DXChip chip);

		[Export ("didLongPress:")]
		void DidLongPress (DXChip chip);

		[Export ("clearIconDidTap:andIcon:")]
		void ClearIconDidTap (DXChip chip, DXIconSettings dXIconSettings);

		[Export ("onLayoutChanged")]
		void OnLayoutChanged ();

	}

	internal sealed class DXChipDelegateWrapper : BaseWrapper, IDXChipDelegate {
		[Preserve (Conditional = true)]
		public DXChipDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("didTap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DidTap (DXChip chip)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("didTap:"), chip.GetNonNullHandle (nameof (chip)));
		}

		[Export ("didConfirmedTap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DidConfirmedTap (DXChip chip)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("didConfirmedTap:"), chip.GetNonNullHandle (nameof (chip)));
		}

		[Export ("didDoubleTap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DidDoubleTap (DXChip chip)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("didDoubleTap:"), chip.GetNonNullHandle (nameof (chip)));
		}

		[Export ("didLongPress:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DidLongPress (DXChip chip)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("didLongPress:"), chip.GetNonNullHandle (nameof (chip)));
		}

		[Export ("clearIconDidTap:andIcon:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void ClearIconDidTap (DXChip chip, DXIconSettings dXIconSettings)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("clearIconDidTap:andIcon:"), chip.GetNonNullHandle (nameof (chip)), dXIconSettings.GetNonNullHandle (nameof (dXIconSettings)));
		}

		[Export ("onLayoutChanged")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void OnLayoutChanged ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("onLayoutChanged"));
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Editors_DXChipDelegate", false)]
	[Model]
	public abstract partial class DXChipDelegate : NSObject, IDXChipDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXChipDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXChipDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXChipDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("didTap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidTap (DXChip chip)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("didConfirmedTap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidConfirmedTap (DXChip chip)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("didDoubleTap:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidDoubleTap (DXChip chip)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("didLongPress:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void DidLongPress (DXChip chip)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("clearIconDidTap:andIcon:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ClearIconDidTap (DXChip chip, DXIconSettings dXIconSettings)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("requestLayoutWithAnimation:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void RequestLayoutWithAnimation (nfloat animationDuration)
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
