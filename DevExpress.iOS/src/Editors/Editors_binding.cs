/*
 * Makes a native numeric text editor class and its delegate protocol usable from managed code
 * through the Objective-C runtime. DXNumericEdit keeps no editor state of its own. Each
 * constructor and property becomes a message to the native object. That message goes either
 * straight to Handle or, for managed subclasses, to the native DXNumericEdit implementation
 * through SuperHandle, as IsDirectBinding decides in every constructor. The only managed-side
 * state is a cached delegate reference that keeps a weakly held delegate reachable.
 * IDXNumericEditDelegate describes the delegate protocol, and DXNumericEditDelegateWrapper lets a
 * native-only delegate object be used through that interface by forwarding each call to its
 * handle.
 */
using System;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.Editors {
	/// <summary>
	/// Ties this managed type to the native class of the same name; the true flag marks the type as
	/// a wrapper around a class that already exists natively.
	/// </summary>
	[Foundation.RegisterAttribute ("DXNumericEdit", true)]
	public class DXNumericEdit : DevExpress.iOS.Editors.DXTextEditBase {
		/// <summary>
		/// Native class handle, looked up by name once when the type initializes; ClassHandle and
		/// all the static appearance members send their messages through it.
		/// </summary>
		[ObjCRuntime.BindingImplAttribute (ObjCRuntime.BindingImplOptions.GeneratedCode|ObjCRuntime.BindingImplOptions.Optimizable)]
		static readonly ObjCRuntime.NativeHandle class_ptr = ObjCRuntime.Class.GetHandle ("DXNumericEdit");

		/// <summary>
		/// Managed reference to the current delegate. The native delegate property is weak, so a
		/// managed delegate referenced only from native code could otherwise be collected while the
		/// editor still uses it; WeakDelegate's getter and setter keep this field in step, and
		/// Dispose clears it.
		/// </summary>
		[ObjCRuntime.BindingImplAttribute (ObjCRuntime.BindingImplOptions.GeneratedCode|ObjCRuntime.BindingImplOptions.Optimizable)]
		object __mt_WeakDelegate_var;

		/// <summary>
		/// Returning class_ptr makes the base allocation and super-dispatch machinery work with the
		/// native DXNumericEdit class.
		/// </summary>
		public override ObjCRuntime.NativeHandle ClassHandle {
			get {
				return class_ptr;
			}
		}

		/// <summary>
		/// Creates a native instance with the parameterless initializer; passing NSObjectFlag.Empty
		/// to the base skips the base initializers so the native object is initialized once, here.
		/// </summary>
		[ObjCRuntime.BindingImplAttribute (ObjCRuntime.BindingImplOptions.GeneratedCode|ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public DXNumericEdit () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in this binding's own assembly, not a
			// managed subclass from elsewhere. Then init is sent straight to the object; otherwise
			// it goes through SuperHandle, so the native DXNumericEdit implementation runs instead
			// of any override the subclass exports for the same selector. Every member below makes
			// the same choice.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The handle that init returns, which need not be the allocated one, becomes this
				// object's handle.
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Initializer used when the editor is decoded from an archive such as a storyboard or nib;
		/// coder.Handle is read directly, so a null coder throws before any message is sent.
		/// </summary>
		[ObjCRuntime.BindingImplAttribute (ObjCRuntime.BindingImplOptions.GeneratedCode|ObjCRuntime.BindingImplOptions.Optimizable)]
		[DesignatedInitializer]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public DXNumericEdit (Foundation.NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Same dispatch decision as in the parameterless constructor, made before the handle
			// exists so the init message itself is routed correctly.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}

		/// <summary>
		/// For subclasses that run their own native initializer: no message is sent here; only the
		/// dispatch mode is decided, and the handle is left for the subclass to set.
		/// </summary>
		[ObjCRuntime.BindingImplAttribute (ObjCRuntime.BindingImplOptions.GeneratedCode|ObjCRuntime.BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXNumericEdit (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists, such as one handed back by the runtime for a
		/// handle; no initializer is sent.
		/// </summary>
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DXNumericEdit (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Read-only here. The delegate protocol below declares DidChangeDecimalSeparator for
		/// changes to it; the native string is converted with CFString.FromHandle on every read, so
		/// nothing is cached.
		/// </summary>
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string DecimalSeparator {
			[Export ("decimalSeparator")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("decimalSeparator")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("decimalSeparator")));
				}
			}
		}

		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string DisplayFormat {
			[Export ("displayFormat")]
			get {
				if (IsDirectBinding) {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("displayFormat")));
				} else {
					return CoreFoundation.CFString.FromHandle (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("displayFormat")));
				}
			}
			// The value is converted to a native string for the message only.
			[Export ("setDisplayFormat:")]
			set {
				// The temporary native string is released right after the send, so the native
				// setter has to retain or copy it to keep it; the release must stay after both
				// dispatch branches.
				var arg0 = CoreFoundation.CFString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setDisplayFormat:"), arg0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setDisplayFormat:"), arg0);
				}
				CoreFoundation.CFString.ReleaseNative (arg0);
			}
		}

		/// <summary>
		/// The getter resolves the returned handle to an object implementing
		/// IDXDisplayTextProvider; false means the caller does not take ownership of that handle.
		/// </summary>
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual DevExpress.iOS.Editors.IDXDisplayTextProvider DisplayTextProvider {
			[Export ("displayTextProvider")]
			get {
				DevExpress.iOS.Editors.IDXDisplayTextProvider ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetINativeObject<DevExpress.iOS.Editors.IDXDisplayTextProvider> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("displayTextProvider")), false);
				} else {
					ret = global::ObjCRuntime.Runtime.GetINativeObject<DevExpress.iOS.Editors.IDXDisplayTextProvider> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("displayTextProvider")), false);
				}
				return ret;
			}
			[Export ("setDisplayTextProvider:")]
			set {
				// Unlike WeakDelegate, this setter uses GetNonNullHandle, so null cannot be used
				// to clear the provider.
				var arg0 = value.GetNonNullHandle ("value");
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setDisplayTextProvider:"), arg0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setDisplayTextProvider:"), arg0);
				}
			}
		}

		/// <summary>
		/// Read-only: callers configure the icon through the returned DXIconSettings object.
		/// GetNSObject can hand back the same managed object for the same native handle on later
		/// reads.
		/// </summary>
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual DevExpress.iOS.Editors.DXIconSettings DownIcon {
			[Export ("downIcon")]
			get {
				DevExpress.iOS.Editors.DXIconSettings ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<DevExpress.iOS.Editors.DXIconSettings> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("downIcon")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<DevExpress.iOS.Editors.DXIconSettings> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("downIcon")));
				}
				return ret;
			}
		}

		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual bool DownIconEnabled {
			[Export ("downIconEnabled")]
			get {
				bool ret;
				if (IsDirectBinding) {
					// Native BOOL arrives as a byte; any non-zero value reads as true.
					ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("downIconEnabled")) != 0;
				} else {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("downIconEnabled")) != 0;
				}
				return ret;
			}
			[Export ("setDownIconEnabled:")]
			set {
				if (IsDirectBinding) {
					// true and false are sent as the bytes 1 and 0.
					global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setDownIconEnabled:"), value ? (byte) 1 : (byte) 0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setDownIconEnabled:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		/// <summary>
		/// nint passes through unchanged in both directions. No range check is made here, so a
		/// negative or very large count reaches the native setter as given.
		/// </summary>
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual nint MaxDecimalDigitCount {
			[Export ("maxDecimalDigitCount")]
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("maxDecimalDigitCount"));
				} else {
					return global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("maxDecimalDigitCount"));
				}
			}
			[Export ("setMaxDecimalDigitCount:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setMaxDecimalDigitCount:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setMaxDecimalDigitCount:"), value);
				}
			}
		}

		/// <summary>
		/// Same byte-based BOOL conversion as DownIconEnabled, for a separate native flag.
		/// </summary>
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual bool ShowDownIcon {
			[Export ("showDownIcon")]
			get {
				bool ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("showDownIcon")) != 0;
				} else {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("showDownIcon")) != 0;
				}
				return ret;
			}
			[Export ("setShowDownIcon:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setShowDownIcon:"), value ? (byte) 1 : (byte) 0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setShowDownIcon:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		/// <summary>
		/// Counterpart of ShowDownIcon for the up icon, with the same conversion.
		/// </summary>
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual bool ShowUpIcon {
			[Export ("showUpIcon")]
			get {
				bool ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("showUpIcon")) != 0;
				} else {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("showUpIcon")) != 0;
				}
				return ret;
			}
			[Export ("setShowUpIcon:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setShowUpIcon:"), value ? (byte) 1 : (byte) 0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setShowUpIcon:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		/// <summary>
		/// The enum travels as a native integer in both directions.
		/// </summary>
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual DevExpress.iOS.Editors.DXUpDownIconAlignment UpDownIconAlignment {
			[Export ("upDownIconAlignment")]
			get {
				DevExpress.iOS.Editors.DXUpDownIconAlignment ret;
				if (IsDirectBinding) {
					// The getter widens the nint to long and casts it to the enum; the setter
					// reverses this. A member with underlying value 1 is sent as (nint)1 and read
					// back as the same member. A native value with no matching member still
					// converts and yields an unnamed enum value.
					ret = (DevExpress.iOS.Editors.DXUpDownIconAlignment) (long) global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("upDownIconAlignment"));
				} else {
					ret = (DevExpress.iOS.Editors.DXUpDownIconAlignment) (long) global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("upDownIconAlignment"));
				}
				return ret;
			}
			[Export ("setUpDownIconAlignment:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setUpDownIconAlignment:"), (nint) ((long) value));
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setUpDownIconAlignment:"), (nint) ((long) value));
				}
			}
		}

		/// <summary>
		/// Read-only in the same way as DownIcon; change the returned settings object to alter the
		/// icon.
		/// </summary>
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual DevExpress.iOS.Editors.DXIconSettings UpIcon {
			[Export ("upIcon")]
			get {
				DevExpress.iOS.Editors.DXIconSettings ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<DevExpress.iOS.Editors.DXIconSettings> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("upIcon")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<DevExpress.iOS.Editors.DXIconSettings> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("upIcon")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Same BOOL conversion as DownIconEnabled, for the up icon's enabled flag.
		/// </summary>
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual bool UpIconEnabled {
			[Export ("upIconEnabled")]
			get {
				bool ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("upIconEnabled")) != 0;
				} else {
					ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("upIconEnabled")) != 0;
				}
				return ret;
			}
			[Export ("setUpIconEnabled:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setUpIconEnabled:"), value ? (byte) 1 : (byte) 0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setUpIconEnabled:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		/// <summary>
		/// Typed as the protocol interface. ArgumentSemantic.Weak records that the native side does
		/// not retain the delegate, which is why the value is also kept in __mt_WeakDelegate_var.
		/// </summary>
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual DevExpress.iOS.Editors.IDXNumericEditDelegate WeakDelegate {
			[Export ("delegate", ArgumentSemantic.Weak)]
			get {
				DevExpress.iOS.Editors.IDXNumericEditDelegate ret;
				if (IsDirectBinding) {
					// A native delegate without a managed class of its own comes back through the
					// wrapper type named on the protocol interface.
					ret = global::ObjCRuntime.Runtime.GetINativeObject<DevExpress.iOS.Editors.IDXNumericEditDelegate> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("delegate")), false);
				} else {
					ret = global::ObjCRuntime.Runtime.GetINativeObject<DevExpress.iOS.Editors.IDXNumericEditDelegate> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("delegate")), false);
				}
				// Reading also refreshes the cached reference, so a delegate assigned from native
				// code becomes held by this object too. MarkDirty flags the object as carrying
				// managed state the runtime must keep.
				MarkDirty ();
				__mt_WeakDelegate_var = ret;
				return ret;
			}
			[Export ("setDelegate:", ArgumentSemantic.Weak)]
			set {
				// GetHandle accepts null, so assigning null clears the native delegate and then
				// the cached reference.
				var arg0 = value.GetHandle ();
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setDelegate:"), arg0);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setDelegate:"), arg0);
				}
				// Caching after the native call keeps the managed delegate reachable for as long
				// as this editor holds it.
				MarkDirty ();
				__mt_WeakDelegate_var = value;
			}
		}

		/// <summary>
		/// Base disposal runs first. The cached delegate is dropped only when that left the handle
		/// zero, so a dispose that keeps the native object also keeps its delegate reachable.
		/// </summary>
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			if (this.Handle == IntPtr.Zero)
				__mt_WeakDelegate_var = null;
		}

		/// <summary>
		/// UIAppearance proxy for DXNumericEdit and its subclasses; values set on it act as
		/// defaults for those editors. Each read wraps the proxy handle in a new managed object.
		/// </summary>
		public static DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance Appearance {
			get {
				return new DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("appearance")));
			}
		}
		/// <summary>
		/// Uses T's native class, so settings reach only T and its subclasses, not plain
		/// DXNumericEdit instances.
		/// </summary>
		public static DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance GetAppearance<T> () where T : DevExpress.iOS.Editors.DXNumericEdit
		{
			return new DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (global::ObjCRuntime.Class.GetHandle (typeof (T)), global::ObjCRuntime.Selector.GetHandle ("appearance")));
		}
		/// <summary>
		/// Proxy whose settings apply only to editors placed inside the given container types,
		/// under UIAppearance containment rules.
		/// </summary>
		public static DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance AppearanceWhenContainedIn (params global::System.Type[] containers) {
			return new DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance (UIKit.UIAppearance.GetAppearance (class_ptr, containers));
		}
		/// <summary>
		/// Proxy whose settings apply only when the editor's traits match the given collection, for
		/// example a size class.
		/// </summary>
		public static DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance GetAppearance (UIKit.UITraitCollection traits)
		{
			return new DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance (UIKit.UIAppearance.GetAppearance (class_ptr, traits));
		}
		/// <summary>
		/// Combines the trait filter with the container filter; both must match.
		/// </summary>
		public static DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance GetAppearance (UIKit.UITraitCollection traits, params global::System.Type[] containers) {
			return new DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance (UIKit.UIAppearance.GetAppearance (class_ptr, traits, containers));
		}
		/// <summary>
		/// Subclass-only proxy, further limited by traits.
		/// </summary>
		public static DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance GetAppearance<T> (UIKit.UITraitCollection traits) where T : DevExpress.iOS.Editors.DXNumericEdit
		{
			return new DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance (UIKit.UIAppearance.GetAppearance (global::ObjCRuntime.Class.GetHandle (typeof (T)), traits));
		}
		/// <summary>
		/// Subclass-only proxy limited by both traits and containers, the narrowest form here.
		/// </summary>
		public static DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance GetAppearance<T> (UIKit.UITraitCollection traits, params global::System.Type[] containers) where T : DevExpress.iOS.Editors.DXNumericEdit
		{
			return new DevExpress.iOS.Editors.DXNumericEdit.DXNumericEditAppearance (UIKit.UIAppearance.GetAppearance (global::ObjCRuntime.Class.GetHandle (typeof (T)), traits, containers));
		}
		/// <summary>
		/// Proxy type for this editor. Deriving from the base editor's appearance class exposes the
		/// shared text-edit styling members; it adds none of its own.
		/// </summary>
		public class DXNumericEditAppearance : DevExpress.iOS.Editors.DXTextEditBase.DXTextEditBaseAppearance {
			protected internal DXNumericEditAppearance (nint handle) : base (handle) {
			}
		}
	}

	/// <summary>
	/// Describes the native delegate protocol. It extends ITextEditDelegate and adds one required
	/// method. WrapperType names the class used when a native delegate object has no managed type
	/// of its own.
	/// </summary>
	[Foundation.Protocol (Name = "DXNumericEditDelegate", WrapperType = typeof (DevExpress.iOS.Editors.DXNumericEditDelegateWrapper))]
	[Foundation.ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "DidChangeDecimalSeparator", Selector = "didChangeDecimalSeparator")]
	public interface IDXNumericEditDelegate : global::ObjCRuntime.INativeObject, global::System.IDisposable, DevExpress.iOS.Editors.ITextEditDelegate {

		// @required -(void)didChangeDecimalSeparator;
		[RequiredMember]
		[Export ("didChangeDecimalSeparator")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public void DidChangeDecimalSeparator ()
		{
			// This body exists only to satisfy the interface. Implementers must supply their own
			// method, and calling this default through base throws.
			throw new Foundation.You_Should_Not_Call_base_In_This_Method ();
		}

		/// <summary>
		/// Static helper with the same rule: it always throws, so this required member has no
		/// default behavior.
		/// </summary>
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		internal static void _DidChangeDecimalSeparator (IDXNumericEditDelegate This)
		{
			throw new Foundation.You_Should_Not_Call_base_In_This_Method ();
		}

		/// <summary>
		/// The attribute keeps DidChangeDecimalSeparator from being trimmed away, since the runtime
		/// can reach it by selector rather than through a visible managed call. The KeepAlive call
		/// does nothing at run time.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute ("DidChangeDecimalSeparator()")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		static IDXNumericEditDelegate ()
		{
			global::System.GC.KeepAlive (null);
		}
	}

	/// <summary>
	/// Managed face for a native object that implements the delegate protocol but has no managed
	/// class. Every member sends its selector straight to the wrapped handle. The members after
	/// DidChangeDecimalSeparator come from ITextEditDelegate.
	/// </summary>
	internal sealed class DXNumericEditDelegateWrapper : global::ObjCRuntime.BaseWrapper, DevExpress.iOS.Editors.IDXNumericEditDelegate {
		/// <summary>
		/// owns tells the base wrapper whether it takes over the reference held on handle.
		/// Conditional preservation keeps this constructor whenever the type itself survives
		/// trimming, because the runtime creates the wrapper without a visible call.
		/// </summary>
		[Foundation.Preserve (Conditional = true)]
		public DXNumericEditDelegateWrapper (global::ObjCRuntime.NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		// @required -(void)didChangeDecimalSeparator;
		[Export ("didChangeDecimalSeparator")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public void DidChangeDecimalSeparator ()
		{
			// Forwards the single required protocol method with no arguments.
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("didChangeDecimalSeparator"));
		}

		[Export ("textEdit:didChangeTextTo:withReason:")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public void TextEditDidChangeText (DevExpress.iOS.Editors.DXTextEditBase textEdit, string newText, Foundation.NSString reason)
		{
			// All three arguments are checked before the native string is created, so a null
			// textEdit, newText or reason throws without leaving a temporary string unreleased.
			var arg0 = textEdit.GetNonNullHandle ("textEdit");
			if (newText is null)
				throw new global::System.ArgumentNullException ("newText");

			var arg1 = reason.GetNonNullHandle ("reason");
			var arg2 = CoreFoundation.CFString.CreateNative (newText);
			// The locals are numbered out of order, but the send order is editor, new text,
			// reason, matching the three parts of the selector.
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("textEdit:didChangeTextTo:withReason:"), arg0, arg2, arg1);
			// Releases the temporary native text after the send; the receiver must copy it to keep
			// it.
			CoreFoundation.CFString.ReleaseNative (arg2);
		}

		[Export ("textEdit:didChangeSelectionTo:from:")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public void TextEditDidChangeSelection (DevExpress.iOS.Editors.DXTextEditBase textEdit, Foundation.NSRange newRange, Foundation.NSRange oldRange)
		{
			// The NSRange values are passed by value, new range before old, as in the selector.
			var arg0 = textEdit.GetNonNullHandle ("textEdit");
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_NSRange_NSRange (this.Handle, global::ObjCRuntime.Selector.GetHandle ("textEdit:didChangeSelectionTo:from:"), arg0, newRange, oldRange);
		}

		[Export ("textEditDidEndEditing:")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public void TextEditDidEndEditing (DevExpress.iOS.Editors.DXTextEditBase textEdit)
		{
			// Only the editor is passed, and a null editor is rejected before the send.
			var arg0 = textEdit.GetNonNullHandle ("textEdit");
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("textEditDidEndEditing:"), arg0);
		}

		[Export ("textEditDidBeginEditing:")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public void TextEditDidBeginEditing (DevExpress.iOS.Editors.DXTextEditBase textEdit)
		{
			// Same shape as TextEditDidEndEditing, for the start of editing.
			var arg0 = textEdit.GetNonNullHandle ("textEdit");
			global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("textEditDidBeginEditing:"), arg0);
		}

		[Export ("requestDefaultLeadingIcons")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public Foundation.NSArray<DevExpress.iOS.Editors.DXIconSettings> RequestDefaultLeadingIcons ()
		{
			// Converts the returned native array into a typed NSArray of icon settings; a nil
			// result comes back as null.
			return global::ObjCRuntime.Runtime.GetNSObject<Foundation.NSArray<DevExpress.iOS.Editors.DXIconSettings>> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("requestDefaultLeadingIcons")));
		}

		[Export ("requestDefaultTrailingIcons")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public Foundation.NSArray<DevExpress.iOS.Editors.DXIconSettings> RequestDefaultTrailingIcons ()
		{
			// Same conversion as RequestDefaultLeadingIcons, for the trailing side.
			return global::ObjCRuntime.Runtime.GetNSObject<Foundation.NSArray<DevExpress.iOS.Editors.DXIconSettings>> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("requestDefaultTrailingIcons")));
		}

		[Export ("initDefaultIcons")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public void InitDefaultIcons ()
		{
			// Forwarded as a bare selector with no arguments and no result.
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initDefaultIcons"));
		}

		[Export ("containersWillClearIcons")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public void ContainersWillClearIcons ()
		{
			// Bare notification, forwarded unchanged to the native delegate.
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("containersWillClearIcons"));
		}

		[Export ("shouldReturn")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public bool ShouldReturn ()
		{
			// This and the two tap queries below return native BOOL as a byte, which reads as true
			// when non-zero.
			return global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("shouldReturn")) != 0;
		}

		[Export ("didTap")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public bool DidTap ()
		{
			// Same byte-to-bool conversion as ShouldReturn.
			return global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("didTap")) != 0;
		}

		[Export ("didDoubleTap")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public bool DidDoubleTap ()
		{
			return global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("didDoubleTap")) != 0;
		}

		[Export ("didLongPress")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public bool DidLongPress ()
		{
			// Same conversion again; the three gesture and return queries share one message shape.
			return global::ApiDefinition.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("didLongPress")) != 0;
		}

		[Export ("onSetNeedsLayout")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public void OnSetNeedsLayout ()
		{
			// Layout notifications carry no arguments and no result; both are forwarded as bare
			// selectors.
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("onSetNeedsLayout"));
		}

		[Export ("layoutSubviews")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public void LayoutSubviews ()
		{
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("layoutSubviews"));
		}

		[Export ("onDeleteBackwards")]
		[global::ObjCRuntime.BindingImplAttribute (global::ObjCRuntime.BindingImplOptions.GeneratedCode|global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public void OnDeleteBackwards ()
		{
			// The deletion notification is forwarded as a bare selector, like the layout calls
			// above.
			global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("onDeleteBackwards"));
		}
	}
}
