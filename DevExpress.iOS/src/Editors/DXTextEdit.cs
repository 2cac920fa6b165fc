/*
 * Exposes the native DXTextEdit class to C#, adding display-format, display-text-provider and mask
 * properties to DXTextEditBase. It uses the same pattern as the other editor bindings.
 * Constructors set IsDirectBinding, which chooses between a plain send to Handle and a superclass
 * send via SuperHandle. Each accessor then sends one selector. String properties are converted
 * between managed strings and native string objects on each call, and the appearance methods
 * return a proxy typed for this class.
 */
using System;
using System.ComponentModel;
using ApiDefinition;
using ObjCRuntime;
using Foundation;
using UIKit;
using CoreAnimation;
using CoreGraphics;
using AVFoundation;
using Photos;
using CoreImage;
using CoreMedia;
using CoreVideo;
using NetworkExtension;
using AudioUnit;
using CoreLocation;
using CoreMotion;
using MediaPlayer;
using CoreText;
using CoreFoundation;
using Security;
using SceneKit;
using Network;
using CoreServices;
using ContactsUI;
using LinkPresentation;

namespace DevExpress.iOS.Editors {
	[Register("DXTextEdit", true)]
	unsafe public class DXTextEdit : DXTextEditBase {
		public override NativeHandle ClassHandle { get { return class_ptr; } }
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public DXTextEdit () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in this binding's assembly. A subclass
			// from elsewhere must call the native implementation through the superclass, so that
			// base calls do not re-enter its own exported overrides.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// InitializeHandle takes the object returned by init as this wrapper's handle.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[DesignatedInitializer]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public DXTextEdit (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// A null coder fails at coder.Handle, before initWithCoder: is sent.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXTextEdit (NSObjectFlag t) : base (t)
		{
			// No init is sent here: the native object is left for the caller to initialize.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXTextEdit (NativeHandle handle) : base (handle)
		{
			// Used to wrap an already existing native DXTextEdit without re-initializing it.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public virtual string DisplayFormat {
			[Export ("displayFormat")]
			get {
				string ret;
				if (IsDirectBinding) {
					// Converts the returned native string into a new managed string on every read.
					ret = CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("displayFormat")));
				} else {
					ret = CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("displayFormat")));
				}
				return ret;
			}
			
			[Export ("setDisplayFormat:")]
			set {
				// A native string is created for the call and released right after the message
				// returns. The native side must copy or retain it if it keeps the value.
				IntPtr str = CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setDisplayFormat:"), str);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setDisplayFormat:"), str);
				}
				CFString.ReleaseNative (str);
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public virtual IDXDisplayTextProvider DisplayTextProvider {
			[Export ("displayTextProvider")]
			get {
				IDXDisplayTextProvider ret;
				if (IsDirectBinding) {
					// The false argument tells the runtime that the returned pointer carries no
					// reference owned by the caller.
					ret = Runtime.GetINativeObject<IDXDisplayTextProvider> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("displayTextProvider")), false);
				} else {
					ret = Runtime.GetINativeObject<IDXDisplayTextProvider> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("displayTextProvider")), false);
				}
				return ret;
			}
			
			[Export ("setDisplayTextProvider:")]
			set {
				NativeHandle obj = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setDisplayTextProvider:"), obj);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setDisplayTextProvider:"), obj);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public virtual string Mask {
			[Export ("mask")]
			get {
				string ret;
				if (IsDirectBinding) {
					ret = CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("mask")));
				} else {
					ret = CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("mask")));
				}
				return ret;
			}
			
			[Export ("setMask:")]
			set {
				// Same create, send, release sequence as DisplayFormat. Unlike
				// MaskPlaceholderChar, this setter has no null check of its own.
				IntPtr str = CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setMask:"), str);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setMask:"), str);
				}
				CFString.ReleaseNative (str);
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public virtual string MaskPlaceholderChar {
			// Note that the managed name differs from the selector: this property maps to
			// maskPlaceholder and setMaskPlaceholder:.
			[Export ("maskPlaceholder")]
			get {
				string ret;
				if (IsDirectBinding) {
					ret = CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("maskPlaceholder")));
				} else {
					ret = CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("maskPlaceholder")));
				}
				return ret;
			}
			
			[Export ("setMaskPlaceholder:")]
			set {
				// A null value is rejected with ArgumentNullException before any native string is
				// created or message sent.
				if (value == null) {
					ObjCRuntime.ThrowHelper.ThrowArgumentNullException (nameof(value));
				}
				IntPtr str = CFString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setMaskPlaceholder:"), str);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setMaskPlaceholder:"), str);
				}
				CFString.ReleaseNative (str);
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public virtual string UnmaskedText {
			[Export ("unmaskedText")]
			get {
				string ret;
				if (IsDirectBinding) {
					ret = CFString.FromHandle (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("unmaskedText")));
				} else {
					ret = CFString.FromHandle (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("unmaskedText")));
				}
				return ret;
			}
		}
		
		public static DXTextEditAppearance Appearance {
			get {
				// The proxy comes from the DXTextEdit class, so settings made on it reach every
				// DXTextEdit and its subclasses.
				return new DXTextEditAppearance (Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("appearance")));
			}
		}
		
		public static DXTextEditAppearance GetAppearance<T> () where T : DXTextEdit
		{
			// Scopes the proxy to the native class registered for T.
			return new DXTextEditAppearance (Messaging.IntPtr_objc_msgSend (Class.GetHandle (typeof (T)), Selector.GetHandle ("appearance")));
		}

		public static DXTextEditAppearance AppearanceWhenContainedIn(params Type[] containers) 
		{
			return new DXTextEditAppearance (UIAppearance.GetAppearance (class_ptr, containers));
		}

		public new static DXTextEditAppearance GetAppearance(UITraitCollection traits)
		{
			// Hides the UIView method of the same signature so that callers get a
			// DXTextEditAppearance. The proxy applies when traits match.
			return new DXTextEditAppearance (UIAppearance.GetAppearance (class_ptr, traits));
		}

		public new static DXTextEditAppearance GetAppearance(UITraitCollection traits, params Type[] containers)
		{
			return new DXTextEditAppearance (UIAppearance.GetAppearance (class_ptr, traits, containers));
		}

		public new static DXTextEditAppearance GetAppearance<T>(UITraitCollection traits) where T : DXTextEdit
		{
			return new DXTextEditAppearance (UIAppearance.GetAppearance(Class.GetHandle (typeof (T)), traits));
		}

		public new static DXTextEditAppearance GetAppearance<T> (UITraitCollection traits, params Type[] containers) where T : DXTextEdit
		{
			return new DXTextEditAppearance (UIAppearance.GetAppearance (Class.GetHandle(typeof (T)), traits, containers));
		}
		
		/// <summary>
		/// Resolved by name once, when the type is first used. ClassHandle and the static
		/// appearance methods read it.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("DXTextEdit");
		
		/// <summary>
		/// Deriving from the base editor's appearance type keeps the inherited appearance settings
		/// available on this proxy.
		/// </summary>
		public class DXTextEditAppearance : DXTextEditBase.DXTextEditBaseAppearance {
			protected internal DXTextEditAppearance (IntPtr handle) : base (handle)
			{
			}
			
		}
	}
}
