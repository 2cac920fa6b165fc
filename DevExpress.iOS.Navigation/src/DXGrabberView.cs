using System;
using System.ComponentModel;
using UIKit;
using Foundation;
using ObjCRuntime;
using CoreGraphics;
using CoreAnimation;

#if __TVOS__
using AVKit;
#endif

namespace DevExpress.iOS.Navigation {
	// @interface DXGrabberView : UIView
	[Register ("DXGrabberView", true)]
	public class DXGrabberView : UIView {
		public override ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }

		// -(instancetype _Nonnull)init;
		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public DXGrabberView () : base ((NSObjectFlag) 0)
		{
			IsDirectBinding = GetType ().Assembly == System.Reflection.Assembly.GetExecutingAssembly ();
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}

		// -(instancetype _Nonnull)initWithCoder:(NSCoder * _Nonnull)coder;
		[Export ("initWithCoder:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public DXGrabberView (NSCoder coder) : base ((NSObjectFlag) 0)
		{
			IsDirectBinding = GetType ().Assembly == System.Reflection.Assembly.GetExecutingAssembly ();
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXGrabberView (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == System.Reflection.Assembly.GetExecutingAssembly ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXGrabberView (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == System.Reflection.Assembly.GetExecutingAssembly ();
		}

		// @property (assign, nonatomic) BOOL drawGrabber;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool DrawGrabber {
			[Export ("drawGrabber")]
			get {
				return IsDirectBinding ? global::ApiDefinitions.Messaging.bool_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("drawGrabber")) != 0 : global::ApiDefinitions.Messaging.bool_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("drawGrabber")) != 0;
			}
			[Export ("setDrawGrabber:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_bool (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setDrawGrabber:"), value ? (byte) 1 : (byte) 0);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setDrawGrabber:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		// @property (nonatomic, strong) UIColor * grabberColor;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIColor GrabberColor {
			[Export ("grabberColor", ArgumentSemantic.Strong)]
			get {
				return IsDirectBinding ? Runtime.GetNSObject<UIColor> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("grabberColor"))) : Runtime.GetNSObject<UIColor> (global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("grabberColor")));
			}
			[Export ("setGrabberColor:", ArgumentSemantic.Strong)]
			set {
				var value__handle__ = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setGrabberColor:"), value__handle__);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setGrabberColor:"), value__handle__);
				}
			}
		}

		// @property (nonatomic) int grabberHeight;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int GrabberHeight {
			[Export ("grabberHeight")]
			get {
				return IsDirectBinding ? global::ApiDefinitions.Messaging.int_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("grabberHeight")) : global::ApiDefinitions.Messaging.int_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("grabberHeight"));
			}
			[Export ("setGrabberHeight:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setGrabberHeight:"), value);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setGrabberHeight:"), value);
				}
			}
		}

		// @property (nonatomic) int grabberTopOffset;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int GrabberTopOffset {
			[Export ("grabberTopOffset")]
			get {
				return IsDirectBinding ? global::ApiDefinitions.Messaging.int_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("grabberTopOffset")) : global::ApiDefinitions.Messaging.int_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("grabberTopOffset"));
			}
			[Export ("setGrabberTopOffset:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setGrabberTopOffset:"), value);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setGrabberTopOffset:"), value);
				}
			}
		}

		// @property (nonatomic) int grabberWidth;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual int GrabberWidth {
			[Export ("grabberWidth")]
			get {
				return IsDirectBinding ? global::ApiDefinitions.Messaging.int_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("grabberWidth")) : global::ApiDefinitions.Messaging.int_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("grabberWidth"));
			}
			[Export ("setGrabberWidth:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_int (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setGrabberWidth:"), value);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_int (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setGrabberWidth:"), value);
				}
			}
		}

		// @property (nonatomic) UIEdgeInsets padding;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIEdgeInsets Padding {
			[Export ("padding")]
			get {
				return IsDirectBinding ? (global::ObjCRuntime.Runtime.IsARM64CallingConvention ? global::ApiDefinitions.Messaging.UIEdgeInsets_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("padding")) : ((IntPtr.Size == 8) ? global::ApiDefinitions.Messaging.UIEdgeInsets_objc_msgSend_stret (this.Handle, global::ObjCRuntime.Selector.GetHandle ("padding")) : ((Runtime.Arch == Arch.DEVICE) ? global::ApiDefinitions.Messaging.UIEdgeInsets_objc_msgSend_stret (this.Handle, global::ObjCRuntime.Selector.GetHandle ("padding")) : global::ApiDefinitions.Messaging.UIEdgeInsets_objc_msgSend_stret (this.Handle, global::ObjCRuntime.Selector.GetHandle ("padding"))))) : (global::ObjCRuntime.Runtime.IsARM64CallingConvention ? global::ApiDefinitions.Messaging.UIEdgeInsets_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("padding")) : ((IntPtr.Size == 8) ? global::ApiDefinitions.Messaging.UIEdgeInsets_objc_msgSendSuper_stret (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("padding")) : ((Runtime.Arch == Arch.DEVICE) ? global::ApiDefinitions.Messaging.UIEdgeInsets_objc_msgSendSuper_stret (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("padding")) : global::ApiDefinitions.Messaging.UIEdgeInsets_objc_msgSendSuper_stret (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("padding")))));
			}
			[Export ("setPadding:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_UIEdgeInsets (this.Handle, global::ObjCRuntime.Selector.GetHandle ("setPadding:"), value);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_UIEdgeInsets (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("setPadding:"), value);
				}
			}
		}

		// @property (assign, class) UIAppearance * appearance;
		public static DXGrabberViewAppearance Appearance {
			get {
				return new DXGrabberViewAppearance (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (class_ptr, global::ObjCRuntime.Selector.GetHandle ("appearance")));
			}
		}

		// +(instancetype _Nonnull)appearance;
		public static DXGrabberViewAppearance GetAppearance<T> () where T : DXGrabberView
		{
			return new DXGrabberViewAppearance (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (ObjCRuntime.Class.GetHandle (typeof (T)), global::ObjCRuntime.Selector.GetHandle ("appearance")));
		}

		// +(instancetype _Nonnull)appearanceWhenContainedIn:(Class _Nullable)containers, ... __attribute__((sentinel(0, 0)));
		public static DXGrabberViewAppearance AppearanceWhenContainedIn (params Type[] containers)
		{
			return new DXGrabberViewAppearance (UIAppearance.GetAppearance (class_ptr, containers));
		}

		// +(instancetype _Nonnull)appearanceForTraitCollection:(UITraitCollection * _Nonnull)trait;
		public static DXGrabberViewAppearance GetAppearance (UITraitCollection traits)
		{
			return new DXGrabberViewAppearance (UIAppearance.GetAppearance (class_ptr, traits));
		}

		// +(instancetype _Nonnull)appearanceForTraitCollection:(UITraitCollection * _Nonnull)trait whenContainedIn:(Class _Nullable)containers, ... __attribute__((sentinel(0, 0)));
		public static DXGrabberViewAppearance GetAppearance (UITraitCollection traits, params Type[] containers)
		{
			return new DXGrabberViewAppearance (UIAppearance.GetAppearance (class_ptr, traits, containers));
		}

		// +(instancetype _Nonnull)appearanceForTraitCollection:(UITraitCollection * _Nonnull)trait;
		public static DXGrabberViewAppearance GetAppearance<T> (UITraitCollection traits) where T : DXGrabberView
		{
			return new DXGrabberViewAppearance (UIAppearance.GetAppearance (ObjCRuntime.Class.GetHandle (typeof (T)), traits));
		}

		// +(instancetype _Nonnull)appearanceForTraitCollection:(UITraitCollection * _Nonnull)trait whenContainedIn:(Class _Nullable)containers, ... __attribute__((sentinel(0, 0)));
		public static DXGrabberViewAppearance GetAppearance<T> (UITraitCollection traits, params Type[] containers) where T : DXGrabberView
		{
			return new DXGrabberViewAppearance (UIAppearance.GetAppearance (ObjCRuntime.Class.GetHandle (typeof (T)), traits, containers));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("DXGrabberView");

		public class DXGrabberViewAppearance : UIView.UIViewAppearance {
			protected internal DXGrabberViewAppearance (IntPtr handle) : base (handle)
			{
			}
		}
	}
}
