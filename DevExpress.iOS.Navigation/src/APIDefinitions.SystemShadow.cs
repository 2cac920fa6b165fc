/*
 * Exposes a native shadow description to C#: its color, opacity, radius and width. Each property
 * getter and setter sends one Objective-C message. That message goes directly to the object or
 * through its superclass, depending on IsDirectBinding, which the constructors set from the
 * instance's assembly. The shadow color is also kept in a managed field on every read and write,
 * and Dispose clears that field once the native handle is zero.
 */
namespace DevExpress.iOS.Navigation {
    using global::System;
    using global::System.ComponentModel;
    using global::Foundation;
    using global::ObjCRuntime;
    using global::UIKit;
    
    
    [Register("DXShadowInfo", true)]
    public unsafe class DXShadowInfo : NSObject {
        
        
        /// <summary>
        /// Managed reference to the current shadow color. Assign semantics mean the native property
        /// does not retain the color, so this field keeps the managed color reachable.
        /// </summary>
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        private object __mt_ShadowColor_var;
        
        
        public override NativeHandle ClassHandle {
            get { return class_ptr; }
        }
        
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public DXShadowInfo() : 
                base(NSObjectFlag.Empty) {
            // A subclass from another assembly gets false, which sends init and all later property
            // messages to the superclass implementation.
            base.IsDirectBinding = (this.GetType().Assembly == ApiDefinitions.Messaging.this_assembly);
            if ((base.IsDirectBinding)) {
                // The direct path sends init to this.Handle and adopts the handle it returns.
                base.InitializeHandle(ApiDefinitions.Messaging.IntPtr_objc_msgSend(this.Handle, ObjCRuntime.Selector.GetHandle("init")), "init");
            }
            else {
                base.InitializeHandle(ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, ObjCRuntime.Selector.GetHandle("init")), "init");
            }
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXShadowInfo(NSObjectFlag t) : 
                base(t) {
            base.IsDirectBinding = (this.GetType().Assembly == ApiDefinitions.Messaging.this_assembly);
        }
        
        /// <summary>
        /// Wraps an existing native shadow object by its handle, so no init is sent.
        /// </summary>
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXShadowInfo(NativeHandle handle) : 
                base(handle) {
            base.IsDirectBinding = (this.GetType().Assembly == ApiDefinitions.Messaging.this_assembly);
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public virtual UIKit.UIColor ShadowColor {
            [Export("shadowColor", ArgumentSemantic.Assign)]
            get {
                UIKit.UIColor _retval_;
                if ((this.IsDirectBinding)) {
                    _retval_ = ObjCRuntime.Runtime.GetNSObject<UIKit.UIColor>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend(this.Handle, ObjCRuntime.Selector.GetHandle("shadowColor")));
                }
                else {
                    _retval_ = ObjCRuntime.Runtime.GetNSObject<UIKit.UIColor>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, ObjCRuntime.Selector.GetHandle("shadowColor")));
                }
                // Every read marks the object dirty and caches the color, so the managed color
                // stays reachable for as long as this object does.
                this.MarkDirty();
                this.__mt_ShadowColor_var = _retval_;
                return _retval_;
            }
            [Export("setShadowColor:", ArgumentSemantic.Assign)]
            set {
                // Null is refused before messaging, so a null shadow color can't be set from C#.
                var _ns_value = value.GetNonNullHandle(nameof(value));
                if ((this.IsDirectBinding)) {
                    ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle(this.Handle, ObjCRuntime.Selector.GetHandle("setShadowColor:"), _ns_value);
                }
                else {
                    ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, ObjCRuntime.Selector.GetHandle("setShadowColor:"), _ns_value);
                }
                this.MarkDirty();
                // The cache is updated only after the setter message has been sent.
                this.__mt_ShadowColor_var = value;
            }
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public virtual double ShadowOpacity {
            [Export("shadowOpacity")]
            get {
                double _retval_;
                if ((this.IsDirectBinding)) {
                    _retval_ = ApiDefinitions.Messaging.Double_objc_msgSend(this.Handle, ObjCRuntime.Selector.GetHandle("shadowOpacity"));
                }
                else {
                    _retval_ = ApiDefinitions.Messaging.Double_objc_msgSendSuper(this.SuperHandle, ObjCRuntime.Selector.GetHandle("shadowOpacity"));
                }
                return _retval_;
            }
            [Export("setShadowOpacity:")]
            set {
                if ((this.IsDirectBinding)) {
                    ApiDefinitions.Messaging.void_objc_msgSend_Double(this.Handle, ObjCRuntime.Selector.GetHandle("setShadowOpacity:"), value);
                }
                else {
                    ApiDefinitions.Messaging.void_objc_msgSendSuper_Double(this.SuperHandle, ObjCRuntime.Selector.GetHandle("setShadowOpacity:"), value);
                }
            }
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public virtual double ShadowRadius {
            [Export("shadowRadius")]
            get {
                double _retval_;
                if ((this.IsDirectBinding)) {
                    _retval_ = ApiDefinitions.Messaging.Double_objc_msgSend(this.Handle, ObjCRuntime.Selector.GetHandle("shadowRadius"));
                }
                else {
                    _retval_ = ApiDefinitions.Messaging.Double_objc_msgSendSuper(this.SuperHandle, ObjCRuntime.Selector.GetHandle("shadowRadius"));
                }
                return _retval_;
            }
            [Export("setShadowRadius:")]
            set {
                if ((this.IsDirectBinding)) {
                    ApiDefinitions.Messaging.void_objc_msgSend_Double(this.Handle, ObjCRuntime.Selector.GetHandle("setShadowRadius:"), value);
                }
                else {
                    ApiDefinitions.Messaging.void_objc_msgSendSuper_Double(this.SuperHandle, ObjCRuntime.Selector.GetHandle("setShadowRadius:"), value);
                }
            }
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public virtual double ShadowWidth {
            [Export("shadowWidth")]
            get {
                double _retval_;
                if ((this.IsDirectBinding)) {
                    _retval_ = ApiDefinitions.Messaging.Double_objc_msgSend(this.Handle, ObjCRuntime.Selector.GetHandle("shadowWidth"));
                }
                else {
                    _retval_ = ApiDefinitions.Messaging.Double_objc_msgSendSuper(this.SuperHandle, ObjCRuntime.Selector.GetHandle("shadowWidth"));
                }
                return _retval_;
            }
            [Export("setShadowWidth:")]
            set {
                if ((this.IsDirectBinding)) {
                    ApiDefinitions.Messaging.void_objc_msgSend_Double(this.Handle, ObjCRuntime.Selector.GetHandle("setShadowWidth:"), value);
                }
                else {
                    ApiDefinitions.Messaging.void_objc_msgSendSuper_Double(this.SuperHandle, ObjCRuntime.Selector.GetHandle("setShadowWidth:"), value);
                }
            }
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
            // Checks Handle after base disposal, and only a released handle clears the cached
            // color.
            if ((this.Handle == IntPtr.Zero)) {
                this.__mt_ShadowColor_var = default(UIKit.UIColor);
            }
        }
        
        /// <summary>
        /// Resolved once from the native class name DXShadowInfo and served by ClassHandle for
        /// every instance.
        /// </summary>
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        private static readonly NativeHandle class_ptr = ObjCRuntime.Class.GetHandle("DXShadowInfo");
    }
}
