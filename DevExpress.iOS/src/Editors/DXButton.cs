/*
 * Exposes a native Objective-C button control to C# by wrapping its handle and forwarding each
 * property, method and constructor as an Objective-C message. Every member resolves a selector by
 * name and sends it either straight to Handle or, when IsDirectBinding is false, to SuperHandle;
 * each constructor makes that choice once. Private helpers for bool, nint and object-handle values
 * carry most properties, while struct and NFloat members pick their own message-send variant. The
 * delegate property also keeps a managed reference, which is dropped on dispose once the native
 * handle is gone. Static members return UIAppearance proxies for styling this class or a subclass.
 */
using System;
using System.ComponentModel;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using ApiDefinition;

namespace DevExpress.iOS.Editors {
	/// <summary>
	/// Registers the type under the native class name, so the managed type and the native class are
	/// matched by that name; the true argument marks it as a wrapper over an existing native class
	/// rather than a new one.
	/// </summary>
	[Register("DXButton", true)]
	public class DXButton : UIControl, IDXButtonLayoutDataProvider, INativeObject, IDisposable {
		/// <summary>
		/// Looked up once by name. ClassHandle returns it, and the static Appearance members send
		/// "appearance" to it, so those proxies target this class rather than a subclass.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle("DXButton");

		/// <summary>
		/// Managed copy of the last delegate read or written. The native property is weak, so this
		/// field is what keeps the managed delegate object alive while the button uses it.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		object weakDelegate;

		public override NativeHandle ClassHandle {
			get { return class_ptr; }
		}

		/// <summary>
		/// NSObjectFlag.Empty creates the managed peer without a native object; the handle comes
		/// from sending init and is stored by InitializeHandle. A subclass declared in another
		/// assembly gets IsDirectBinding false, so init goes to SuperHandle and starts at the
		/// native superclass.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public DXButton() : base(NSObjectFlag.Empty) {
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
			IntPtr selector = Selector.GetHandle("init");
			if (IsDirectBinding) {
				InitializeHandle((NativeHandle)Messaging.IntPtr_objc_msgSend(Handle, selector), "init");
				return;
			}
			InitializeHandle((NativeHandle)Messaging.IntPtr_objc_msgSendSuper(SuperHandle, selector), "init");
		}

		/// <summary>
		/// Uses the same two-path setup as the parameterless constructor, but to restore from an
		/// archive. coder must not be null, because its Handle is read before the message is sent.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[DesignatedInitializer]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("initWithCoder:")]
		public DXButton(NSCoder coder) : base(NSObjectFlag.Empty) {
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
			IntPtr selector = Selector.GetHandle("initWithCoder:");
			if (IsDirectBinding) {
				InitializeHandle((NativeHandle)Messaging.IntPtr_objc_msgSend_IntPtr(Handle, selector, coder.Handle), "initWithCoder:");
				return;
			}
			InitializeHandle((NativeHandle)Messaging.IntPtr_objc_msgSendSuper_IntPtr(SuperHandle, selector, coder.Handle), "initWithCoder:");
		}

		/// <summary>
		/// Leaves the native object unset, for subclasses that run their own initializer.
		/// IsDirectBinding is still set here because every later message depends on it.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DXButton(NSObjectFlag t) : base(t) {
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an existing native object rather than creating one, so no init message is sent.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXButton(NativeHandle handle) : base(handle) {
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Returns the size by value. useStret picks the struct-return variant only when the code
		/// is not on the ARM64 convention, pointers are not 8 bytes and the process runs on a
		/// device. In any 64-bit process IntPtr.Size is 8, so the plain variant is used.
		/// </summary>
		[Export("getIconSize")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual CGSize GetIconSize() {
			IntPtr selector = Selector.GetHandle("getIconSize");
			bool useStret = !Runtime.IsARM64CallingConvention && IntPtr.Size != 8 && Runtime.Arch == Arch.DEVICE;
			if (IsDirectBinding) {
				return useStret
					? Messaging.CGSize_objc_msgSend_stret(Handle, selector)
					: Messaging.CGSize_objc_msgSend(Handle, selector);
			}
			return useStret
				? Messaging.CGSize_objc_msgSendSuper_stret(SuperHandle, selector)
				: Messaging.CGSize_objc_msgSendSuper(SuperHandle, selector);
		}

		/// <summary>
		/// Like the other bool properties, this is read and written through GetBool and SetBool,
		/// which convert between the native one-byte value and bool.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool AllowAnimation {
			[Export("allowAnimation")]
			get { return GetBool("allowAnimation"); }
			[Export("setAllowAnimation:")]
			set { SetBool("setAllowAnimation:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool AllowRippleEffect {
			[Export("allowRippleEffect")]
			get { return GetBool("allowRippleEffect"); }
			[Export("setAllowRippleEffect:")]
			set { SetBool("setAllowRippleEffect:", value); }
		}

		/// <summary>
		/// The setter passes through GetNonNullHandle, which throws ArgumentNullException on null.
		/// The border radius can be replaced from C# but not cleared.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXBorderRadius BorderRadius {
			[Export("borderRadius")]
			get { return Runtime.GetNSObject<DXBorderRadius>(GetObjectHandle("borderRadius")); }
			[Export("setBorderRadius:")]
			set { SetObjectHandle("setBorderRadius:", value.GetNonNullHandle(nameof(value))); }
		}

		/// <summary>
		/// The native value is a pointer-sized integer. The getter widens it to long before casting
		/// to the enum, and the setter reverses that, so a native value with no matching member
		/// still arrives as a bare number.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXHorizontalAlignment ContentHorizontalAlignment {
			[Export("contentHorizontalAlignment")]
			get { return (DXHorizontalAlignment)(long)GetNInt("contentHorizontalAlignment"); }
			[Export("setContentHorizontalAlignment:")]
			set { SetNInt("setContentHorizontalAlignment:", (nint)(long)value); }
		}

		/// <summary>
		/// A struct property, so it cannot use the shared helpers.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIEdgeInsets ContentPadding {
			[Export("contentPadding")]
			get {
				IntPtr selector = Selector.GetHandle("contentPadding");
				// Uses the struct-return send whenever the code is not on the ARM64 convention; on
				// ARM64 the plain send returns the insets directly.
				bool useStret = !Runtime.IsARM64CallingConvention;
				if (IsDirectBinding) {
					return useStret
						? Messaging.UIEdgeInsets_objc_msgSend_stret(Handle, selector)
						: Messaging.UIEdgeInsets_objc_msgSend(Handle, selector);
				}
				return useStret
					? Messaging.UIEdgeInsets_objc_msgSendSuper_stret(SuperHandle, selector)
					: Messaging.UIEdgeInsets_objc_msgSendSuper(SuperHandle, selector);
			}
			// The insets are passed by value, so setting needs no struct-return variant on any
			// architecture.
			[Export("setContentPadding:")]
			set {
				IntPtr selector = Selector.GetHandle("setContentPadding:");
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_UIEdgeInsets(Handle, selector, value);
					return;
				}
				Messaging.void_objc_msgSendSuper_UIEdgeInsets(SuperHandle, selector, value);
			}
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXVerticalAlignment ContentVerticalAlignment {
			[Export("contentVerticalAlignment")]
			get { return (DXVerticalAlignment)(long)GetNInt("contentVerticalAlignment"); }
			[Export("setContentVerticalAlignment:")]
			set { SetNInt("setContentVerticalAlignment:", (nint)(long)value); }
		}

		/// <summary>
		/// GetHandle yields a zero handle for null, so assigning null clears the native content
		/// view; Text behaves the same way.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView ContentView {
			[Export("contentView")]
			get { return Runtime.GetNSObject<UIView>(GetObjectHandle("contentView")); }
			[Export("setContentView:")]
			set { SetObjectHandle("setContentView:", value.GetHandle()); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXCornerMode CornerMode {
			[Export("cornerMode")]
			get { return (DXCornerMode)(long)GetNInt("cornerMode"); }
			[Export("setCornerMode:")]
			set { SetNInt("setCornerMode:", (nint)(long)value); }
		}

		/// <summary>
		/// Typed view over WeakDelegate. The as-cast yields null when the native delegate is some
		/// other object, and assigning goes through WeakDelegate so the managed reference is kept.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public DXButtonDelegate Delegate {
			get { return WeakDelegate as DXButtonDelegate; }
			set { WeakDelegate = value; }
		}

		/// <summary>
		/// Like the focused, normal and pressed appearances, this one rejects null on set. The
		/// getter wraps whatever object the native side returns.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DevExpress.iOS.Editors.DXButtonAppearance DisabledAppearance {
			[Export("disabledAppearance")]
			get { return Runtime.GetNSObject<DevExpress.iOS.Editors.DXButtonAppearance>(GetObjectHandle("disabledAppearance")); }
			[Export("setDisabledAppearance:")]
			set { SetObjectHandle("setDisabledAppearance:", value.GetNonNullHandle(nameof(value))); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DevExpress.iOS.Editors.DXButtonAppearance FocusedAppearance {
			[Export("focusedAppearance")]
			get { return Runtime.GetNSObject<DevExpress.iOS.Editors.DXButtonAppearance>(GetObjectHandle("focusedAppearance")); }
			[Export("setFocusedAppearance:")]
			set { SetObjectHandle("setFocusedAppearance:", value.GetNonNullHandle(nameof(value))); }
		}

		/// <summary>
		/// Read-only here; icon settings are changed on the returned object itself.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXIconSettings Icon {
			[Export("icon")]
			get { return Runtime.GetNSObject<DXIconSettings>(GetObjectHandle("icon")); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DXIconHorizontalPosition IconHorizontalPosition {
			[Export("iconHorizontalPosition")]
			get { return (DXIconHorizontalPosition)(long)GetNInt("iconHorizontalPosition"); }
			[Export("setIconHorizontalPosition:")]
			set { SetNInt("setIconHorizontalPosition:", (nint)(long)value); }
		}

		/// <summary>
		/// NFloat goes through the nfloat message variants in both directions, with no
		/// struct-return case.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NFloat IconIndent {
			[Export("iconIndent")]
			get {
				IntPtr selector = Selector.GetHandle("iconIndent");
				if (IsDirectBinding)
					return Messaging.nfloat_objc_msgSend(Handle, selector);
				return Messaging.nfloat_objc_msgSendSuper(SuperHandle, selector);
			}
			[Export("setIconIndent:")]
			set {
				IntPtr selector = Selector.GetHandle("setIconIndent:");
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_nfloat(Handle, selector, value);
					return;
				}
				Messaging.void_objc_msgSendSuper_nfloat(SuperHandle, selector, value);
			}
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsIconVisible {
			[Export("isIconVisible")]
			get { return GetBool("isIconVisible"); }
			[Export("setIsIconVisible:")]
			set { SetBool("setIsIconVisible:", value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DevExpress.iOS.Editors.DXButtonAppearance NormalAppearance {
			[Export("normalAppearance")]
			get { return Runtime.GetNSObject<DevExpress.iOS.Editors.DXButtonAppearance>(GetObjectHandle("normalAppearance")); }
			[Export("setNormalAppearance:")]
			set { SetObjectHandle("setNormalAppearance:", value.GetNonNullHandle(nameof(value))); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual DevExpress.iOS.Editors.DXButtonAppearance PressedAppearance {
			[Export("pressedAppearance")]
			get { return Runtime.GetNSObject<DevExpress.iOS.Editors.DXButtonAppearance>(GetObjectHandle("pressedAppearance")); }
			[Export("setPressedAppearance:")]
			set { SetObjectHandle("setPressedAppearance:", value.GetNonNullHandle(nameof(value))); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString Text {
			[Export("text")]
			get { return Runtime.GetNSObject<NSString>(GetObjectHandle("text")); }
			[Export("setText:")]
			set { SetObjectHandle("setText:", value.GetHandle()); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool TextAllowWrapping {
			[Export("textAllowWrapping")]
			get { return GetBool("textAllowWrapping"); }
			[Export("setTextAllowWrapping:")]
			set { SetBool("setTextAllowWrapping:", value); }
		}

		/// <summary>
		/// Both accessors refresh weakDelegate, so a delegate assigned from native code also gets a
		/// managed reference once read. MarkDirty flags the wrapper as holding managed state so the
		/// runtime keeps it tied to the native object.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject WeakDelegate {
			[Export("delegate", ArgumentSemantic.Weak)]
			get {
				NSObject result = Runtime.GetNSObject(GetObjectHandle("delegate"));
				MarkDirty();
				weakDelegate = result;
				return result;
			}
			[Export("setDelegate:", ArgumentSemantic.Weak)]
			set {
				// A null value gives a zero handle, which clears the native delegate and the
				// managed field together.
				SetObjectHandle("setDelegate:", value.GetHandle());
				MarkDirty();
				weakDelegate = value;
			}
		}

		/// <summary>
		/// The base runs first so Handle reflects the release. The field is cleared only when the
		/// handle is zero, so a dispose that leaves the native object alive keeps the delegate
		/// referenced.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			if (Handle == IntPtr.Zero) {
				weakDelegate = null;
			}
		}

		/// <summary>
		/// The native result is a byte, and any nonzero value counts as true; for example, 2 maps
		/// to true.
		/// </summary>
		bool GetBool(string selectorName) {
			IntPtr selector = Selector.GetHandle(selectorName);
			byte result = IsDirectBinding
				? Messaging.bool_objc_msgSend(Handle, selector)
				: Messaging.bool_objc_msgSendSuper(SuperHandle, selector);
			return result != 0;
		}

		/// <summary>
		/// Always sends exactly 1 or 0.
		/// </summary>
		void SetBool(string selectorName, bool value) {
			IntPtr selector = Selector.GetHandle(selectorName);
			byte arg = (byte)(value ? 1 : 0);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_bool(Handle, selector, arg);
				return;
			}
			Messaging.void_objc_msgSendSuper_bool(SuperHandle, selector, arg);
		}

		/// <summary>
		/// Shared by the enum properties, which do their own casting to and from nint.
		/// </summary>
		nint GetNInt(string selectorName) {
			IntPtr selector = Selector.GetHandle(selectorName);
			if (IsDirectBinding)
				return Messaging.IntPtr_objc_msgSend(Handle, selector);
			return Messaging.IntPtr_objc_msgSendSuper(SuperHandle, selector);
		}

		void SetNInt(string selectorName, nint value) {
			IntPtr selector = Selector.GetHandle(selectorName);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_IntPtr(Handle, selector, value);
				return;
			}
			Messaging.void_objc_msgSendSuper_IntPtr(SuperHandle, selector, value);
		}

		/// <summary>
		/// Returns the raw handle; callers wrap it with Runtime.GetNSObject, which gives null for a
		/// zero handle.
		/// </summary>
		NativeHandle GetObjectHandle(string selectorName) {
			IntPtr selector = Selector.GetHandle(selectorName);
			if (IsDirectBinding)
				return Messaging.NativeHandle_objc_msgSend(Handle, selector);
			return Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, selector);
		}

		/// <summary>
		/// Handles no nulls itself; each caller decides between GetHandle, which allows null, and
		/// GetNonNullHandle, which throws.
		/// </summary>
		void SetObjectHandle(string selectorName, NativeHandle value) {
			IntPtr selector = Selector.GetHandle(selectorName);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_NativeHandle(Handle, selector, value);
				return;
			}
			Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, selector, value);
		}

		/// <summary>
		/// The new modifier hides the inherited static member. Each read wraps the proxy handle in
		/// a new DXButtonAppearance object.
		/// </summary>
		public static new DXButtonAppearance Appearance {
			get { return new DXButtonAppearance(Messaging.IntPtr_objc_msgSend(class_ptr, Selector.GetHandle("appearance"))); }
		}

		/// <summary>
		/// Sends "appearance" to T's registered class, so the proxy styles that subclass instead of
		/// DXButton.
		/// </summary>
		public static DXButtonAppearance GetAppearance<T>() where T : DXButton {
			return new DXButtonAppearance(Messaging.IntPtr_objc_msgSend(Class.GetHandle(typeof(T)), Selector.GetHandle("appearance")));
		}

		/// <summary>
		/// Limits the proxy to buttons placed inside views of the listed container types.
		/// </summary>
		public static DXButtonAppearance AppearanceWhenContainedIn(params Type[] containers) {
			return new DXButtonAppearance(UIAppearance.GetAppearance(class_ptr, containers));
		}

		/// <summary>
		/// Applies the proxy only where the view's traits match the given collection.
		/// </summary>
		public static DXButtonAppearance GetAppearance(UITraitCollection traits) {
			return new DXButtonAppearance(UIAppearance.GetAppearance(class_ptr, traits));
		}

		/// <summary>
		/// Combines the trait and container filters, and only buttons meeting both are styled.
		/// </summary>
		public static DXButtonAppearance GetAppearance(UITraitCollection traits, params Type[] containers) {
			return new DXButtonAppearance(UIAppearance.GetAppearance(class_ptr, traits, containers));
		}

		/// <summary>
		/// Trait-filtered proxy for subclass T.
		/// </summary>
		public static DXButtonAppearance GetAppearance<T>(UITraitCollection traits) where T : DXButton {
			return new DXButtonAppearance(UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits));
		}

		/// <summary>
		/// Trait- and container-filtered proxy for subclass T.
		/// </summary>
		public static DXButtonAppearance GetAppearance<T>(UITraitCollection traits, params Type[] containers) where T : DXButton {
			return new DXButtonAppearance(UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits, containers));
		}

		/// <summary>
		/// Typed wrapper over an appearance proxy handle; its constructor is restricted, so only
		/// these static members create it.
		/// </summary>
		public class DXButtonAppearance : UIControlAppearance {
			protected internal DXButtonAppearance(IntPtr handle) : base(handle) {
			}
		}
	}
}
