// The classes the binding generator makes from the definitions of Layout in Layout.cs.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;

namespace DevExpress.iOS.Editors {
	[Register ("Layout", true)]
	public partial class Layout : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("Layout");

		public override NativeHandle ClassHandle => class_ptr;

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public Layout () : base (NSObjectFlag.Empty)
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
		protected Layout (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal Layout (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGRect BottomTextAreaFrame {
			[Export ("bottomTextAreaFrame")]
			get {
				CGRect ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend (this.Handle, Selector.GetHandle ("bottomTextAreaFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend_stret (this.Handle, Selector.GetHandle ("bottomTextAreaFrame"));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("bottomTextAreaFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle ("bottomTextAreaFrame"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGRect BoxFrame {
			[Export ("boxFrame")]
			get {
				CGRect ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend (this.Handle, Selector.GetHandle ("boxFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend_stret (this.Handle, Selector.GetHandle ("boxFrame"));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("boxFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle ("boxFrame"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGRect CharCounterAreaFrame {
			[Export ("charCounterAreaFrame")]
			get {
				CGRect ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend (this.Handle, Selector.GetHandle ("charCounterAreaFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend_stret (this.Handle, Selector.GetHandle ("charCounterAreaFrame"));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("charCounterAreaFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle ("charCounterAreaFrame"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGRect ContentFrame {
			[Export ("contentFrame")]
			get {
				CGRect ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend (this.Handle, Selector.GetHandle ("contentFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend_stret (this.Handle, Selector.GetHandle ("contentFrame"));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("contentFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle ("contentFrame"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGSize FullBounds {
			[Export ("fullBounds")]
			get {
				CGSize ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("fullBounds"));
				} else {
					ret = global::ApiDefinition.Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("fullBounds"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGRect InternalEditorFrame {
			[Export ("internalEditorFrame")]
			get {
				CGRect ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend (this.Handle, Selector.GetHandle ("internalEditorFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend_stret (this.Handle, Selector.GetHandle ("internalEditorFrame"));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("internalEditorFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle ("internalEditorFrame"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGRect LabelAsPlaceholderFrame {
			[Export ("labelAsPlaceholderFrame")]
			get {
				CGRect ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend (this.Handle, Selector.GetHandle ("labelAsPlaceholderFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend_stret (this.Handle, Selector.GetHandle ("labelAsPlaceholderFrame"));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("labelAsPlaceholderFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle ("labelAsPlaceholderFrame"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGRect LabelFrame {
			[Export ("labelFrame")]
			get {
				CGRect ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend (this.Handle, Selector.GetHandle ("labelFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend_stret (this.Handle, Selector.GetHandle ("labelFrame"));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("labelFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle ("labelFrame"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGSize LabelTextSize {
			[Export ("labelTextSize")]
			get {
				CGSize ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("labelTextSize"));
				} else {
					ret = global::ApiDefinition.Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("labelTextSize"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGRect LeadingIconFrame {
			[Export ("leadingIconFrame")]
			get {
				CGRect ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend (this.Handle, Selector.GetHandle ("leadingIconFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend_stret (this.Handle, Selector.GetHandle ("leadingIconFrame"));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("leadingIconFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle ("leadingIconFrame"));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGRect TrailingIconFrame {
			[Export ("trailingIconFrame")]
			get {
				CGRect ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend (this.Handle, Selector.GetHandle ("trailingIconFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSend_stret (this.Handle, Selector.GetHandle ("trailingIconFrame"));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("trailingIconFrame"));
					else
						ret = global::ApiDefinition.Messaging.CGRect_objc_msgSendSuper_stret (this.SuperHandle, Selector.GetHandle ("trailingIconFrame"));
				}
				return ret;
			}
		}

	}
}
