/*
 * Exposes the native DXShimmerView Objective-C class to C# as a UIView subclass, so C# code can
 * read and set its properties and get its appearance proxies. Every property accessor sends one
 * Objective-C message by selector name. The IsDirectBinding flag, set in each constructor, picks
 * either a plain send to Handle or a send to the superclass through SuperHandle. The class_ptr
 * field holds the native class. ClassHandle and the static appearance methods use it.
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
	/// <summary>
	/// The true argument registers this type as a wrapper around an existing native class of the
	/// same name, not as a new Objective-C class.
	/// </summary>
	[Register("DXShimmerView", true)]
	unsafe public class DXShimmerView : UIView {
		/// <summary>
		/// The runtime uses this handle to know which native class instances of this type belong
		/// to.
		/// </summary>
		public override NativeHandle ClassHandle { get { return class_ptr; } }
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public DXShimmerView () : base (NSObjectFlag.Empty)
		{
			// The flag is true only when the runtime type is this class itself. A managed subclass
			// from another assembly is registered as its own native class, and that class routes
			// exported selectors back to its overrides. Those instances must reach the native
			// implementation through objc_msgSendSuper; otherwise a call to base would land in the
			// override again.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// NSObjectFlag.Empty stops the base constructor from initializing the native
				// object, so init is sent here. InitializeHandle adopts the pointer init returns,
				// which in Objective-C may differ from the allocated one.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// A subclass instance skips its own class's init and asks the superclass
				// implementation to run it.
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[DesignatedInitializer]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public DXShimmerView (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Reading coder.Handle on a null coder throws before any message is sent.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXShimmerView (NSObjectFlag t) : base (t)
		{
			// Sends no init message: a caller using this constructor is expected to initialize the
			// native object itself.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXShimmerView (NativeHandle handle) : base (handle)
		{
			// Wraps a native object that already exists and is initialized, for example one handed
			// back by the runtime, so no init is sent.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public virtual UIView ContentView {
			[Export ("contentView")]
			get {
				UIView ret;
				if (IsDirectBinding) {
					// The returned native pointer is turned into a managed UIView wrapper; the
					// same pattern is used by every object-typed getter below.
					ret = Runtime.GetNSObject<UIView> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("contentView")));
				} else {
					ret = Runtime.GetNSObject<UIView> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("contentView")));
				}
				return ret;
			}
			
			[Export ("setContentView:")]
			set {
				// The handle of the new view is sent as the argument of setContentView:.
				NativeHandle obj = value.GetHandle ();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setContentView:"), obj);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setContentView:"), obj);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsLoading {
			[Export ("isLoading")]
			get {
				bool ret;
				if (IsDirectBinding) {
					// The native BOOL comes back as a byte, so any nonzero value reads as true.
					ret = Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isLoading")) != 0;
				} else {
					ret = Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("isLoading")) != 0;
				}
				return ret;
			}
			
			[Export ("setIsLoading:")]
			set {
				if (IsDirectBinding) {
					// The bool is marshalled as a single byte, 1 for true and 0 for false.
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setIsLoading:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setIsLoading:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public virtual UIView LoadingView {
			[Export ("loadingView")]
			get {
				UIView ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIView> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("loadingView")));
				} else {
					ret = Runtime.GetNSObject<UIView> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("loadingView")));
				}
				return ret;
			}
			
			[Export ("setLoadingView:")]
			set {
				// A null view is sent as a zero handle, i.e. nil on the native side. This is how
				// the native loading view gets cleared.
				NativeHandle obj = value == null ? NativeHandle.Zero : value.Handle;
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setLoadingView:"), obj);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setLoadingView:"), obj);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nfloat WaveAngle {
			[Export ("waveAngle")]
			get {
				nfloat ret;
				if (IsDirectBinding) {
					// nfloat is 32 or 64 bits wide to match the process architecture, so the value
					// crosses without conversion.
					ret = Messaging.nfloat_objc_msgSend (this.Handle, Selector.GetHandle ("waveAngle"));
				} else {
					ret = Messaging.nfloat_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("waveAngle"));
				}
				return ret;
			}
			
			[Export ("setWaveAngle:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_nfloat (this.Handle, Selector.GetHandle ("setWaveAngle:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_nfloat (this.SuperHandle, Selector.GetHandle ("setWaveAngle:"), value);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public virtual UIColor WaveBackgroundOpacity {
			[Export ("waveBackgroundOpacity")]
			get {
				UIColor ret;
				if (IsDirectBinding) {
					// Although the name speaks of opacity, this property carries a UIColor object
					// handle and not a number.
					ret = Runtime.GetNSObject<UIColor> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("waveBackgroundOpacity")));
				} else {
					ret = Runtime.GetNSObject<UIColor> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("waveBackgroundOpacity")));
				}
				return ret;
			}
			
			[Export ("setWaveBackgroundOpacity:")]
			set {
				NativeHandle obj = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setWaveBackgroundOpacity:"), obj);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setWaveBackgroundOpacity:"), obj);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual double WaveDuration {
			[Export ("waveDuration")]
			get {
				double ret;
				if (IsDirectBinding) {
					// Returned as a plain double, with no unit conversion on this side.
					ret = Messaging.Double_objc_msgSend (this.Handle, Selector.GetHandle ("waveDuration"));
				} else {
					ret = Messaging.Double_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("waveDuration"));
				}
				return ret;
			}
			
			[Export ("setWaveDuration:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_Double (this.Handle, Selector.GetHandle ("setWaveDuration:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_Double (this.SuperHandle, Selector.GetHandle ("setWaveDuration:"), value);
				}
			}
		}
		
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		unsafe public virtual UIColor WaveOpacity {
			[Export ("waveOpacity")]
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIColor> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("waveOpacity")));
				} else {
					ret = Runtime.GetNSObject<UIColor> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("waveOpacity")));
				}
				return ret;
			}
			
			[Export ("setWaveOpacity:")]
			set {
				NativeHandle obj = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setWaveOpacity:"), obj);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setWaveOpacity:"), obj);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nfloat WaveWidth {
			[Export ("waveWidth")]
			get {
				nfloat ret;
				if (IsDirectBinding) {
					ret = Messaging.nfloat_objc_msgSend (this.Handle, Selector.GetHandle ("waveWidth"));
				} else {
					ret = Messaging.nfloat_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("waveWidth"));
				}
				return ret;
			}
			
			[Export ("setWaveWidth:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_nfloat (this.Handle, Selector.GetHandle ("setWaveWidth:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_nfloat (this.SuperHandle, Selector.GetHandle ("setWaveWidth:"), value);
				}
			}
		}
		
		public static DXShimmerViewAppearance Appearance {
			get {
				// Sends appearance to the DXShimmerView class itself. Values set on the returned
				// proxy apply through UIAppearance to every instance, including subclasses.
				return new DXShimmerViewAppearance (Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("appearance")));
			}
		}
		
		public static DXShimmerViewAppearance GetAppearance<T> () where T : DXShimmerView
		{
			// Uses the native class registered for T, so the proxy affects only instances of T and
			// its subclasses.
			return new DXShimmerViewAppearance (Messaging.IntPtr_objc_msgSend (Class.GetHandle (typeof (T)), Selector.GetHandle ("appearance")));
		}

		public static DXShimmerViewAppearance AppearanceWhenContainedIn(params Type[] containers) 
		{
			// The proxy applies only to instances placed inside views of the given container
			// types.
			return new DXShimmerViewAppearance (UIAppearance.GetAppearance (class_ptr, containers));
		}

		/// <summary>
		/// The new modifier hides UIView's method of the same signature, so callers get the
		/// shimmer-specific proxy type. The proxy applies when the view's traits match the given
		/// collection.
		/// </summary>
		public new static DXShimmerViewAppearance GetAppearance(UITraitCollection traits)
		{
			return new DXShimmerViewAppearance (UIAppearance.GetAppearance (class_ptr, traits));
		}

		public new static DXShimmerViewAppearance GetAppearance(UITraitCollection traits, params Type[] containers)
		{
			return new DXShimmerViewAppearance (UIAppearance.GetAppearance (class_ptr, traits, containers));
		}

		/// <summary>
		/// Combines the T-scoped class with trait matching; the variant with containers also
		/// narrows by container types.
		/// </summary>
		public new static DXShimmerViewAppearance GetAppearance<T>(UITraitCollection traits) where T : DXShimmerView
		{
			return new DXShimmerViewAppearance (UIAppearance.GetAppearance(Class.GetHandle (typeof (T)), traits));
		}

		public new static DXShimmerViewAppearance GetAppearance<T> (UITraitCollection traits, params Type[] containers) where T : DXShimmerView
		{
			return new DXShimmerViewAppearance (UIAppearance.GetAppearance (Class.GetHandle(typeof (T)), traits, containers));
		}
		
		/// <summary>
		/// Looked up by name once, when the type is first used, and shared by ClassHandle and all
		/// the static appearance calls.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("DXShimmerView");
		
		/// <summary>
		/// Wraps the proxy handle and adds no members of its own, so only the inherited UIView
		/// appearance settings are available on it.
		/// </summary>
		public class DXShimmerViewAppearance : UIView.UIViewAppearance {
			protected internal DXShimmerViewAppearance (IntPtr handle) : base (handle)
			{
			}
			
		}
	}
}
