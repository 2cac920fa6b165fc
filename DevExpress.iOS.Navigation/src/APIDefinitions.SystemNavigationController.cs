/*
 * Binds the native TelriLiaDrawerXamarinDelegate class to a managed NSObject subclass of
 * TelriLiaDrawerDelegate. It can create a new native instance or wrap one that already exists. The
 * native class handle is looked up once by name and reported through ClassHandle. Each constructor
 * records whether later messages go straight to the object or through its superclass.
 */
namespace DevExpress.iOS.Navigation {
    using global::System;
    using global::System.ComponentModel;
    using global::Foundation;
    using global::ObjCRuntime;
    using global::UIKit;
    
    
    /// <summary>
    /// Binds the native class of the same name; as a subclass of TelriLiaDrawerDelegate it adds
    /// no members of its own, only the construction logic for this class.
    /// </summary>
    [Register("TelriLiaDrawerXamarinDelegate", true)]
    public unsafe class TelriLiaDrawerXamarinDelegate : TelriLiaDrawerDelegate {
        
        
        public override NativeHandle ClassHandle {
            get { return class_ptr; }
        }
        
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public TelriLiaDrawerXamarinDelegate() : 
                base(NSObjectFlag.Empty) {
            // True only when the instance's runtime type is in the same assembly as the messaging
            // helpers. A subclass from another assembly gets false and is initialized through its
            // superclass.
            base.IsDirectBinding = (this.GetType().Assembly == ApiDefinitions.Messaging.this_assembly);
            if ((base.IsDirectBinding)) {
                base.InitializeHandle(ApiDefinitions.Messaging.IntPtr_objc_msgSend(this.Handle, ObjCRuntime.Selector.GetHandle("init")), "init");
            }
            else {
                // On the subclass path, init goes to the superclass implementation via
                // SuperHandle, and InitializeHandle adopts the handle it returns.
                base.InitializeHandle(ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, ObjCRuntime.Selector.GetHandle("init")), "init");
            }
        }
        
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected TelriLiaDrawerXamarinDelegate(NSObjectFlag t) : 
                base(t) {
            base.IsDirectBinding = (this.GetType().Assembly == ApiDefinitions.Messaging.this_assembly);
        }
        
        /// <summary>
        /// Wraps an existing native object by its handle, so no init message is sent.
        /// </summary>
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal TelriLiaDrawerXamarinDelegate(NativeHandle handle) : 
                base(handle) {
            base.IsDirectBinding = (this.GetType().Assembly == ApiDefinitions.Messaging.this_assembly);
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        private static readonly NativeHandle class_ptr = ObjCRuntime.Class.GetHandle("TelriLiaDrawerXamarinDelegate");
    }
}
