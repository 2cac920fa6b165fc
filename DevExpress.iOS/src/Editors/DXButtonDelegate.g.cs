// DXButtonDelegate: the protocol through which a DXButton reports presses (IDXButtonDelegate, implemented by the MAUI button handler). Used and defined nowhere: written from its callers in the binding generator's style.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;

namespace DevExpress.iOS.Editors {
	[Protocol (Name = "DXButtonDelegate", WrapperType = typeof (DXButtonDelegateWrapper))]
	public partial interface IDXButtonDelegate : INativeObject, IDisposable {
		[Export ("buttonDidPressed:")]
		void ButtonDidPressed (DXButton button);

		[Export ("buttonDidReleased:")]
		void ButtonDidReleased (DXButton button);

		[Export ("buttonDidCancelled:")]
		void ButtonDidCancelled (DXButton button);

		[Export ("buttonContentLayoutDidChanged:")]
		void ButtonContentLayoutDidChanged (DXButton button);

	}

	internal sealed class DXButtonDelegateWrapper : BaseWrapper, IDXButtonDelegate {
		[Preserve (Conditional = true)]
		public DXButtonDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("buttonDidPressed:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void ButtonDidPressed (DXButton button)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("buttonDidPressed:"), button.GetNonNullHandle (nameof (button)));
		}

		[Export ("buttonDidReleased:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void ButtonDidReleased (DXButton button)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("buttonDidReleased:"), button.GetNonNullHandle (nameof (button)));
		}

		[Export ("buttonDidCancelled:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void ButtonDidCancelled (DXButton button)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("buttonDidCancelled:"), button.GetNonNullHandle (nameof (button)));
		}

		[Export ("buttonContentLayoutDidChanged:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void ButtonContentLayoutDidChanged (DXButton button)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("buttonContentLayoutDidChanged:"), button.GetNonNullHandle (nameof (button)));
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Editors_DXButtonDelegate", false)]
	[Model]
	public abstract partial class DXButtonDelegate : NSObject, IDXButtonDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXButtonDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXButtonDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXButtonDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("buttonDidPressed:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ButtonDidPressed (DXButton button)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("buttonDidReleased:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ButtonDidReleased (DXButton button)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("buttonDidCancelled:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ButtonDidCancelled (DXButton button)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("buttonContentLayoutDidChanged:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ButtonContentLayoutDidChanged (DXButton button)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

}
