/*
 * Exposes a native selection-indicator settings object to C#: whether changes animate, whether the
 * indicator is hidden, the bar color and the bar size. Every accessor sends one getter or setter
 * message to the native object. It chooses a direct send or a send to the superclass by the
 * IsDirectBinding flag fixed in the constructor. The color is also cached in a managed field,
 * which Dispose clears once the native handle is gone.
 */
namespace DevExpress.iOS.Navigation {
    using global::System;
    using global::System.ComponentModel;
    using global::Foundation;
    using global::ObjCRuntime;
    using global::UIKit;
    
    
    [Register("DXSelectionIndicatorSettings", true)]
    public unsafe class DXSelectionIndicatorSettings : NSObject {
        
        
        /// <summary>
        /// Holds the last UIColor read from or written to SelectionBarColor. The color is bound
        /// with Assign semantics, so the native property does not retain it. This managed reference
        /// keeps the color object reachable for as long as the settings object is.
        /// </summary>
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        private object __mt_SelectionBarColor_var;
        
        
        public override NativeHandle ClassHandle {
            get { return class_ptr; }
        }
        
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public DXSelectionIndicatorSettings() : 
                base(NSObjectFlag.Empty) {
            // True only when the runtime type is in this binding's own assembly. Subclasses
            // defined elsewhere use the superclass path for init and for every property below.
            base.IsDirectBinding = (this.GetType().Assembly == ApiDefinitions.Messaging.this_assembly);
            if ((base.IsDirectBinding)) {
                base.InitializeHandle(ApiDefinitions.Messaging.IntPtr_objc_msgSend(this.Handle, ObjCRuntime.Selector.GetHandle("init")), "init");
            }
            else {
                base.InitializeHandle(ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, ObjCRuntime.Selector.GetHandle("init")), "init");
            }
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXSelectionIndicatorSettings(NSObjectFlag t) : 
                base(t) {
            base.IsDirectBinding = (this.GetType().Assembly == ApiDefinitions.Messaging.this_assembly);
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXSelectionIndicatorSettings(NativeHandle handle) : 
                base(handle) {
            base.IsDirectBinding = (this.GetType().Assembly == ApiDefinitions.Messaging.this_assembly);
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public virtual bool Animated {
            [Export("animated")]
            get {
                byte _retval_;
                if ((this.IsDirectBinding)) {
                    _retval_ = ApiDefinitions.Messaging.bool_objc_msgSend(this.Handle, ObjCRuntime.Selector.GetHandle("animated"));
                }
                else {
                    _retval_ = ApiDefinitions.Messaging.bool_objc_msgSendSuper(this.SuperHandle, ObjCRuntime.Selector.GetHandle("animated"));
                }
                // The native BOOL comes back as a byte, and any nonzero value, not only 1, reads
                // as true.
                return _retval_ != 0;
            }
            [Export("setAnimated:")]
            set {
                if ((this.IsDirectBinding)) {
                    // true is sent as 1 and false as 0, and the Hidden setter below encodes it the
                    // same way.
                    ApiDefinitions.Messaging.void_objc_msgSend_bool(this.Handle, ObjCRuntime.Selector.GetHandle("setAnimated:"), value ? (byte) 1 : (byte) 0);
                }
                else {
                    ApiDefinitions.Messaging.void_objc_msgSendSuper_bool(this.SuperHandle, ObjCRuntime.Selector.GetHandle("setAnimated:"), value ? (byte) 1 : (byte) 0);
                }
            }
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public virtual bool Hidden {
            [Export("hidden")]
            get {
                byte _retval_;
                if ((this.IsDirectBinding)) {
                    _retval_ = ApiDefinitions.Messaging.bool_objc_msgSend(this.Handle, ObjCRuntime.Selector.GetHandle("hidden"));
                }
                else {
                    _retval_ = ApiDefinitions.Messaging.bool_objc_msgSendSuper(this.SuperHandle, ObjCRuntime.Selector.GetHandle("hidden"));
                }
                return _retval_ != 0;
            }
            [Export("setHidden:")]
            set {
                if ((this.IsDirectBinding)) {
                    ApiDefinitions.Messaging.void_objc_msgSend_bool(this.Handle, ObjCRuntime.Selector.GetHandle("setHidden:"), value ? (byte) 1 : (byte) 0);
                }
                else {
                    ApiDefinitions.Messaging.void_objc_msgSendSuper_bool(this.SuperHandle, ObjCRuntime.Selector.GetHandle("setHidden:"), value ? (byte) 1 : (byte) 0);
                }
            }
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public virtual UIKit.UIColor SelectionBarColor {
            // Bound to the native color and setColor: selectors, although the managed name is
            // SelectionBarColor.
            [Export("color", ArgumentSemantic.Assign)]
            get {
                UIKit.UIColor _retval_;
                if ((this.IsDirectBinding)) {
                    _retval_ = ObjCRuntime.Runtime.GetNSObject<UIKit.UIColor>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend(this.Handle, ObjCRuntime.Selector.GetHandle("color")));
                }
                else {
                    _retval_ = ObjCRuntime.Runtime.GetNSObject<UIKit.UIColor>(ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, ObjCRuntime.Selector.GetHandle("color")));
                }
                // After a read, the object is marked dirty and the returned color is cached, so
                // the managed color stays tied to this object.
                this.MarkDirty();
                this.__mt_SelectionBarColor_var = _retval_;
                return _retval_;
            }
            [Export("setColor:", ArgumentSemantic.Assign)]
            set {
                // A null color is rejected before any message is sent, so the setter caches only a
                // real color.
                var _ns_value = value.GetNonNullHandle(nameof(value));
                if ((this.IsDirectBinding)) {
                    ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle(this.Handle, ObjCRuntime.Selector.GetHandle("setColor:"), _ns_value);
                }
                else {
                    ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, ObjCRuntime.Selector.GetHandle("setColor:"), _ns_value);
                }
                this.MarkDirty();
                // Cached only after the setColor: message has gone out, matching what the getter
                // stores.
                this.__mt_SelectionBarColor_var = value;
            }
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public virtual double SelectionBarSize {
            // Native size and setSize: carry a double. No range is checked here, so zero or
            // negative values reach the native object as given.
            [Export("size")]
            get {
                double _retval_;
                if ((this.IsDirectBinding)) {
                    _retval_ = ApiDefinitions.Messaging.Double_objc_msgSend(this.Handle, ObjCRuntime.Selector.GetHandle("size"));
                }
                else {
                    _retval_ = ApiDefinitions.Messaging.Double_objc_msgSendSuper(this.SuperHandle, ObjCRuntime.Selector.GetHandle("size"));
                }
                return _retval_;
            }
            [Export("setSize:")]
            set {
                if ((this.IsDirectBinding)) {
                    ApiDefinitions.Messaging.void_objc_msgSend_Double(this.Handle, ObjCRuntime.Selector.GetHandle("setSize:"), value);
                }
                else {
                    ApiDefinitions.Messaging.void_objc_msgSendSuper_Double(this.SuperHandle, ObjCRuntime.Selector.GetHandle("setSize:"), value);
                }
            }
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
            // The cached color is dropped only when base disposal has released the native handle
            // and left Handle at zero. Otherwise the reference is kept.
            if ((this.Handle == IntPtr.Zero)) {
                this.__mt_SelectionBarColor_var = default(UIKit.UIColor);
            }
        }
        
        /// <summary>
        /// Looked up once, when the type is initialized, from the registered native class name, and
        /// returned by ClassHandle.
        /// </summary>
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        private static readonly NativeHandle class_ptr = ObjCRuntime.Class.GetHandle("DXSelectionIndicatorSettings");
    }
}
