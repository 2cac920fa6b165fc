namespace DevExpress.iOS.Editors {
	using System.ComponentModel;
	using ObjCRuntime;
	using Foundation;
	using UIKit;
	using CoreGraphics;
	using CoreAnimation;
	
	
	[Register("BackgroundLayerManager", true)]
	public class BackgroundLayerManager : NSObject {
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("BackgroundLayerManager");
		
		public override NativeHandle ClassHandle {
			get { return class_ptr; }
		}
		
		[Export("init")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public BackgroundLayerManager () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}
		
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected BackgroundLayerManager (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
		
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal BackgroundLayerManager (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}
		
		#region Selectors
		[Export("applyAppearanceWithRippleEffect:withTouchLocation:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ApplyAppearanceWithRippleEffect (DXButtonAppearance appearance, CGPoint touchLocation)
		{
			NativeHandle native_appearance = NativeObjectExtensions.GetNonNullHandle (appearance, "appearance");
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_CGPoint (this.Handle, Selector.GetHandle ("applyAppearanceWithRippleEffect:withTouchLocation:"), native_appearance, touchLocation);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_CGPoint (this.SuperHandle, Selector.GetHandle ("applyAppearanceWithRippleEffect:withTouchLocation:"), native_appearance, touchLocation);
			}
		}
		
		[Export("applyAppearanceWithToggleEffect:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void ApplyAppearanceWithToggleEffect (DXButtonAppearance appearance)
		{
			NativeHandle native_appearance = NativeObjectExtensions.GetNonNullHandle (appearance, "appearance");
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("applyAppearanceWithToggleEffect:"), native_appearance);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("applyAppearanceWithToggleEffect:"), native_appearance);
			}
		}
		
		[Export("setFrame:animate:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void SetFrame (CGRect rect, bool animate)
		{
			byte native_animate = animate ? (byte) 1 : (byte) 0;
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_CGRect_bool (this.Handle, Selector.GetHandle ("setFrame:animate:"), rect, native_animate);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_CGRect_bool (this.SuperHandle, Selector.GetHandle ("setFrame:animate:"), rect, native_animate);
			}
		}
		#endregion
		
		#region Properties
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSArray<CAShapeLayer> Layers {
			[Export("layers")]
			get {
				NSArray<CAShapeLayer> ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSArray<CAShapeLayer>> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("layers")));
				} else {
					ret = Runtime.GetNSObject<NSArray<CAShapeLayer>> (global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("layers")));
				}
				return ret;
			}
		}
		#endregion
	}
}
