// The classes the binding generator makes from the definitions of TextEditDelegate in TextEditDelegate.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using System.Linq;

namespace DevExpress.iOS.Editors {
	[Protocol (Name = "DXTextEditDelegate", WrapperType = typeof (TextEditDelegateWrapper))]
	public partial interface ITextEditDelegate : INativeObject, IDisposable {
		[Export ("textEdit:didChangeTextTo:withReason:")]
		void TextEditDidChangeText (DXTextEditBase textEdit, string newText, NSString reason);

		[Export ("textEdit:didChangeSelectionTo:from:")]
		void TextEditDidChangeSelection (DXTextEditBase textEdit, NSRange newRange, NSRange oldRange);

		[Export ("textEditDidEndEditing:")]
		void TextEditDidEndEditing (DXTextEditBase textEdit);

		[Export ("textEditDidBeginEditing:")]
		void TextEditDidBeginEditing (DXTextEditBase textEdit);

		[Export ("requestDefaultLeadingIcons")]
		NSArray<DXIconSettings> RequestDefaultLeadingIcons ();

		[Export ("requestDefaultTrailingIcons")]
		NSArray<DXIconSettings> RequestDefaultTrailingIcons ();

		[Export ("initDefaultIcons")]
		void InitDefaultIcons ();

		[Export ("containersWillClearIcons")]
		void ContainersWillClearIcons ();

		[Export ("shouldReturn")]
		bool ShouldReturn ();

		[Export ("didTap")]
		bool DidTap ();

		[Export ("didDoubleTap")]
		bool DidDoubleTap ();

		[Export ("didLongPress")]
		bool DidLongPress ();

		[Export ("onSetNeedsLayout")]
		void OnSetNeedsLayout ();

		[Export ("layoutSubviews")]
		void LayoutSubviews ();

		[Export ("onDeleteBackwards")]
		void OnDeleteBackwards ();

	}

	internal sealed class TextEditDelegateWrapper : BaseWrapper, ITextEditDelegate {
		[Preserve (Conditional = true)]
		public TextEditDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }

		[Export ("textEdit:didChangeTextTo:withReason:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void TextEditDidChangeText (DXTextEditBase textEdit, string newText, NSString reason)
		{
			if (newText is null)
				ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof (newText));
			var nsnewText = CFString.CreateNative (newText);
			try {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (this.Handle, Selector.GetHandle ("textEdit:didChangeTextTo:withReason:"), textEdit.GetNonNullHandle (nameof (textEdit)), nsnewText, reason.GetNonNullHandle (nameof (reason)));
			} finally {
				CFString.ReleaseNative (nsnewText);
			}
		}

		[Export ("textEdit:didChangeSelectionTo:from:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void TextEditDidChangeSelection (DXTextEditBase textEdit, NSRange newRange, NSRange oldRange)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NSRange_NSRange (this.Handle, Selector.GetHandle ("textEdit:didChangeSelectionTo:from:"), textEdit.GetNonNullHandle (nameof (textEdit)), newRange, oldRange);
		}

		[Export ("textEditDidEndEditing:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void TextEditDidEndEditing (DXTextEditBase textEdit)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("textEditDidEndEditing:"), textEdit.GetNonNullHandle (nameof (textEdit)));
		}

		[Export ("textEditDidBeginEditing:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void TextEditDidBeginEditing (DXTextEditBase textEdit)
		{
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("textEditDidBeginEditing:"), textEdit.GetNonNullHandle (nameof (textEdit)));
		}

		[Export ("requestDefaultLeadingIcons")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSArray<DXIconSettings> RequestDefaultLeadingIcons ()
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("requestDefaultLeadingIcons"));
			return Runtime.GetNSObject<NSArray<DXIconSettings>> (ret);
		}

		[Export ("requestDefaultTrailingIcons")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSArray<DXIconSettings> RequestDefaultTrailingIcons ()
		{
			NativeHandle ret;
			ret = global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("requestDefaultTrailingIcons"));
			return Runtime.GetNSObject<NSArray<DXIconSettings>> (ret);
		}

		[Export ("initDefaultIcons")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void InitDefaultIcons ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("initDefaultIcons"));
		}

		[Export ("containersWillClearIcons")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void ContainersWillClearIcons ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("containersWillClearIcons"));
		}

		[Export ("shouldReturn")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool ShouldReturn ()
		{
			byte ret;
			ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("shouldReturn"));
			return ret != 0;
		}

		[Export ("didTap")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool DidTap ()
		{
			byte ret;
			ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("didTap"));
			return ret != 0;
		}

		[Export ("didDoubleTap")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool DidDoubleTap ()
		{
			byte ret;
			ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("didDoubleTap"));
			return ret != 0;
		}

		[Export ("didLongPress")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool DidLongPress ()
		{
			byte ret;
			ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("didLongPress"));
			return ret != 0;
		}

		[Export ("onSetNeedsLayout")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void OnSetNeedsLayout ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("onSetNeedsLayout"));
		}

		[Export ("layoutSubviews")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void LayoutSubviews ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("layoutSubviews"));
		}

		[Export ("onDeleteBackwards")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void OnDeleteBackwards ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("onDeleteBackwards"));
		}

	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_Editors_TextEditDelegate", false)]
	[Model]
	public abstract partial class TextEditDelegate : NSObject, ITextEditDelegate {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected TextEditDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected TextEditDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal TextEditDelegate (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("textEdit:didChangeTextTo:withReason:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void TextEditDidChangeText (DXTextEditBase textEdit, string newText, NSString reason)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("textEdit:didChangeSelectionTo:from:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void TextEditDidChangeSelection (DXTextEditBase textEdit, NSRange newRange, NSRange oldRange)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("textEditDidEndEditing:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void TextEditDidEndEditing (DXTextEditBase textEdit)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("textEditDidBeginEditing:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void TextEditDidBeginEditing (DXTextEditBase textEdit)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("requestDefaultLeadingIcons")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSArray<DXIconSettings> RequestDefaultLeadingIcons ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("requestDefaultTrailingIcons")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSArray<DXIconSettings> RequestDefaultTrailingIcons ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("initDefaultIcons")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void InitDefaultIcons ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("containersWillClearIcons")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ContainersWillClearIcons ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("shouldReturn")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool ShouldReturn ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("didTap")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool DidTap ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("didDoubleTap")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool DidDoubleTap ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("didLongPress")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool DidLongPress ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("onSetNeedsLayout")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnSetNeedsLayout ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("layoutSubviews")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void LayoutSubviews ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("onDeleteBackwards")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void OnDeleteBackwards ()
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

	}

}
