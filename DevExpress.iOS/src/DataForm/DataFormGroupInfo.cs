/*
 * Exposes a native Objective-C class as a managed NSObject, presenting one form group's header,
 * content, separator and visibility settings as virtual properties. Each accessor sends its
 * selector through a small private helper matched to the value's type: colors, insets, strings,
 * booleans or plain objects. Every helper checks IsDirectBinding, which the constructors set, to
 * choose between messaging the object directly and messaging its Objective-C superclass. A managed
 * subclass from another assembly therefore reaches the native implementation without calling back
 * into its own overrides.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Foundation;
using CoreGraphics;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.DataForm {
	// @interface DataFormGroupInfo : NSObject
	[Register("DataFormGroupInfo", true)]
	public class DataFormGroupInfo : NSObject {
		/// <summary>
		/// Resolved once per process from the registered Objective-C class name and shared by every
		/// instance; ClassHandle returns it so the runtime knows which native class this wrapper
		/// stands for.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle("DataFormGroupInfo");

		public override NativeHandle ClassHandle {
			get { return class_ptr; }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public DataFormGroupInfo() : base(NSObjectFlag.Empty) {
			// True only when the runtime type is declared in the binding assembly itself; for a
			// subclass defined elsewhere, sending the selector to Handle would dispatch back to
			// the managed override, so the super variants are used instead.
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
			// NSObjectFlag.Empty keeps the base constructor from creating a native object, so the
			// handle here comes from sending init (or the superclass init) and is stored by
			// InitializeHandle.
			if (IsDirectBinding)
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("init")), "init");
			else
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DataFormGroupInfo(NSObjectFlag t) : base(t) {
			// Used by subclasses that perform their own native initialization; no native object is
			// created here, only the dispatch mode is fixed.
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DataFormGroupInfo(NativeHandle handle) : base(handle) {
			// Wraps an already existing native instance, for example one returned from a native
			// call, without sending init again.
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Returns the managed wrapper that Runtime.GetNSObject finds or creates for the handle the
		/// getter returns.
		/// </summary>
		UIColor GetColor(string selector) {
			if (IsDirectBinding)
				return Runtime.GetNSObject<UIColor>(ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle(selector)));
			return Runtime.GetNSObject<UIColor>(ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle(selector)));
		}

		void SetObject(string selector, INativeObject value) {
			// GetNonNullHandle throws ArgumentNullException naming "value" when value is null, so
			// none of the object-typed setters can pass nil to the native side.
			NativeHandle handle = value.GetNonNullHandle("value");
			if (IsDirectBinding)
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle(selector), handle);
			else
				ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle(selector), handle);
		}

		/// <summary>
		/// UIEdgeInsets is a struct of four native floats, so how it comes back depends on the
		/// calling convention.
		/// </summary>
		UIEdgeInsets GetInsets(string selector) {
			if (IsDirectBinding) {
				// On ARM64 the struct comes back in registers; on other conventions the _stret
				// entry point is used, where the callee writes the result through a hidden
				// pointer.
				if (Runtime.IsARM64CallingConvention)
					return ApiDefinition.Messaging.UIEdgeInsets_objc_msgSend(Handle, Selector.GetHandle(selector));
				return ApiDefinition.Messaging.UIEdgeInsets_objc_msgSend_stret(Handle, Selector.GetHandle(selector));
			}
			if (Runtime.IsARM64CallingConvention)
				return ApiDefinition.Messaging.UIEdgeInsets_objc_msgSendSuper(SuperHandle, Selector.GetHandle(selector));
			return ApiDefinition.Messaging.UIEdgeInsets_objc_msgSendSuper_stret(SuperHandle, Selector.GetHandle(selector));
		}

		void SetInsets(string selector, UIEdgeInsets value) {
			if (IsDirectBinding)
				ApiDefinition.Messaging.void_objc_msgSend_UIEdgeInsets(Handle, Selector.GetHandle(selector), value);
			else
				ApiDefinition.Messaging.void_objc_msgSendSuper_UIEdgeInsets(SuperHandle, Selector.GetHandle(selector), value);
		}

		NSString GetString(string selector) {
			if (IsDirectBinding)
				return Runtime.GetNSObject<NSString>(ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle(selector)));
			return Runtime.GetNSObject<NSString>(ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle(selector)));
		}

		bool GetBool(string selector) {
			// Objective-C BOOL crosses the boundary as a single byte.
			byte ret;
			if (IsDirectBinding)
				ret = ApiDefinition.Messaging.bool_objc_msgSend(Handle, Selector.GetHandle(selector));
			else
				ret = ApiDefinition.Messaging.bool_objc_msgSendSuper(SuperHandle, Selector.GetHandle(selector));
			// Any nonzero byte counts as true, not only 1.
			return ret != 0;
		}

		void SetBool(string selector, bool value) {
			// Normalizes the managed bool to exactly 1 or 0 before sending it.
			byte arg = value ? (byte)1 : (byte)0;
			if (IsDirectBinding)
				ApiDefinition.Messaging.void_objc_msgSend_bool(Handle, Selector.GetHandle(selector), arg);
			else
				ApiDefinition.Messaging.void_objc_msgSendSuper_bool(SuperHandle, Selector.GetHandle(selector), arg);
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIColor ContentBackgroundColor {
			// Export maps each accessor to its Objective-C selector, so native code that calls the
			// selector on a managed subclass reaches that subclass's override.
			[Export("contentBackgroundColor")]
			get { return GetColor("contentBackgroundColor"); }
			[Export("setContentBackgroundColor:")]
			set { SetObject("setContentBackgroundColor:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIEdgeInsets ContentPadding {
			[Export("contentPadding")]
			get { return GetInsets("contentPadding"); }
			[Export("setContentPadding:")]
			set { SetInsets("setContentPadding:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView CustomHeader {
			// Same lookup as GetColor but typed as UIView, written out inline because no shared
			// helper returns this type.
			[Export("customHeader")]
			get {
				if (IsDirectBinding)
					return Runtime.GetNSObject<UIView>(ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("customHeader")));
				return Runtime.GetNSObject<UIView>(ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("customHeader")));
			}
			// Uses SetObject, so assigning null throws instead of clearing the custom header.
			[Export("setCustomHeader:")]
			set { SetObject("setCustomHeader:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIColor HeaderBackgroundColor {
			[Export("headerBackgroundColor")]
			get { return GetColor("headerBackgroundColor"); }
			[Export("setHeaderBackgroundColor:")]
			set { SetObject("setHeaderBackgroundColor:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIFont HeaderFont {
			[Export("headerFont")]
			get {
				// Inline typed lookup for the font, following the same direct-or-super dispatch as
				// the helpers.
				if (IsDirectBinding)
					return Runtime.GetNSObject<UIFont>(ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("headerFont")));
				return Runtime.GetNSObject<UIFont>(ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("headerFont")));
			}
			[Export("setHeaderFont:")]
			set { SetObject("setHeaderFont:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIColor HeaderFontColor {
			[Export("headerFontColor")]
			get { return GetColor("headerFontColor"); }
			[Export("setHeaderFontColor:")]
			set { SetObject("setHeaderFontColor:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIEdgeInsets HeaderPadding {
			[Export("headerPadding")]
			get { return GetInsets("headerPadding"); }
			[Export("setHeaderPadding:")]
			set { SetInsets("setHeaderPadding:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString HeaderText {
			// Returned as NSString rather than a managed string, so callers convert it themselves
			// if they need a string.
			[Export("headerText")]
			get { return GetString("headerText"); }
			[Export("setHeaderText:")]
			set { SetObject("setHeaderText:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsCollapsed {
			// The getter uses the selector isCollapsed while the setter uses setIsCollapsed:, so
			// both halves must be renamed together if the native names change.
			[Export("isCollapsed")]
			get { return GetBool("isCollapsed"); }
			[Export("setIsCollapsed:")]
			set { SetBool("setIsCollapsed:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsCollapsible {
			[Export("isCollapsible")]
			get { return GetBool("isCollapsible"); }
			[Export("setIsCollapsible:")]
			set { SetBool("setIsCollapsible:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsHeaderVisible {
			[Export("isHeaderVisible")]
			get { return GetBool("isHeaderVisible"); }
			[Export("setIsHeaderVisible:")]
			set { SetBool("setIsHeaderVisible:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsLastSeparatorVisible {
			[Export("isLastSeparatorVisible")]
			get { return GetBool("isLastSeparatorVisible"); }
			[Export("setIsLastSeparatorVisible:")]
			set { SetBool("setIsLastSeparatorVisible:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsVisible {
			[Export("isVisible")]
			get { return GetBool("isVisible"); }
			[Export("setIsVisible:")]
			set { SetBool("setIsVisible:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double LineEditorSpacing {
			// Sent and received as a 64-bit double, unlike SeparatorThickness, which uses the
			// platform's native float width.
			[Export("lineEditorSpacing")]
			get {
				// Double values come back in floating-point registers, so no _stret variant is
				// needed here, unlike GetInsets.
				if (IsDirectBinding)
					return ApiDefinition.Messaging.Double_objc_msgSend(Handle, Selector.GetHandle("lineEditorSpacing"));
				return ApiDefinition.Messaging.Double_objc_msgSendSuper(SuperHandle, Selector.GetHandle("lineEditorSpacing"));
			}
			[Export("setLineEditorSpacing:")]
			set {
				if (IsDirectBinding)
					ApiDefinition.Messaging.void_objc_msgSend_Double(Handle, Selector.GetHandle("setLineEditorSpacing:"), value);
				else
					ApiDefinition.Messaging.void_objc_msgSendSuper_Double(SuperHandle, Selector.GetHandle("setLineEditorSpacing:"), value);
			}
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString Name {
			// Read through GetString and written through SetObject, so Name accepts only a
			// non-null NSString.
			[Export("name")]
			get { return GetString("name"); }
			[Export("setName:")]
			set { SetObject("setName:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIColor SeparatorColor {
			[Export("separatorColor")]
			get { return GetColor("separatorColor"); }
			[Export("setSeparatorColor:")]
			set { SetObject("setSeparatorColor:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NFloat SeparatorThickness {
			// NFloat matches CGFloat, which is 64 bits on 64-bit devices; a value of 0.5 is passed
			// unchanged as a native double there.
			[Export("separatorThickness")]
			get {
				if (IsDirectBinding)
					return ApiDefinition.Messaging.nfloat_objc_msgSend(Handle, Selector.GetHandle("separatorThickness"));
				return ApiDefinition.Messaging.nfloat_objc_msgSendSuper(SuperHandle, Selector.GetHandle("separatorThickness"));
			}
			[Export("setSeparatorThickness:")]
			set {
				// Uses the nfloat messaging entry points so the argument is passed at the native
				// float width rather than converted to double.
				if (IsDirectBinding)
					ApiDefinition.Messaging.void_objc_msgSend_nfloat(Handle, Selector.GetHandle("setSeparatorThickness:"), value);
				else
					ApiDefinition.Messaging.void_objc_msgSendSuper_nfloat(SuperHandle, Selector.GetHandle("setSeparatorThickness:"), value);
			}
		}
	}
}
