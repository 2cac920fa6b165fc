/*
 * Binds the native DataFormValidationError class, which pairs a flag saying whether validation
 * failed with the text to show. Each property accessor sends the matching getter or setter
 * selector. IsDirectBinding decides whether that message goes to the object itself or to its
 * superclass. ErrorText converts between managed and native strings, and HasError converts between
 * bool and a byte.
 */
namespace DevExpress.iOS.DataForm {
    using System;
	using System.ComponentModel;
	using Foundation;
	using CoreGraphics;
	using ObjCRuntime;
	using DevExpress.iOS;
	using UIKit;
    using Foundation;
    using ObjCRuntime;
    using CoreGraphics;
    using System;
    using CoreFoundation;
    using ApiDefinition;
    /// <summary>
    /// Ties this type to the native class of the same name, whose handle is cached in class_ptr.
    /// </summary>
    [Register("DataFormValidationError", true)]
    public class DataFormValidationError : NSObject{
        public override NativeHandle ClassHandle {
        get {
            return class_ptr;
        }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable 
        (EditorBrowsableState.Advanced)
        ]
        [Export("init")]
        public DataFormValidationError() : base (NSObjectFlag.Empty){
            // For a subclass defined outside the binding assembly, init goes to the superclass so
            // the native initializer runs.
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            }
            else {
                InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable 
        (EditorBrowsableState.Advanced)
        ]
        protected DataFormValidationError (NSObjectFlag t) : base (t){
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable 
        (EditorBrowsableState.Advanced)
        ]
        protected internal DataFormValidationError (NativeHandle handle) : base (handle){
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle ("DataFormValidationError");

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual string ErrorText {
            [Export("errorText")]
            get  {
                if (IsDirectBinding) {
                    // The native string returned by the getter is turned into a managed string on
                    // each read.
                    return CFString.FromHandle(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("errorText")));
                }
                else {
                    return CFString.FromHandle(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("errorText")));
                }
            }

            [Export("setErrorText:")]
            set {
                // Null is rejected before any native string is created, so there is nothing to
                // release on that path.
                if (value == null){
                    throw new ArgumentNullException ("value");
                }

                // The native string is created here and released right after the message, so the
                // setter leaves none of its own behind.
                var native_value = CFString.CreateNative (value);
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setErrorText:"), native_value);
                }
                else {
                    Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setErrorText:"), native_value);
                }
                CFString.ReleaseNative (native_value);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool HasError {
            [Export("hasError")]
            get  {
                // The native BOOL arrives as a byte, and any nonzero value means true: 1 gives
                // true and 0 gives false.
                byte ret;
                if (IsDirectBinding) {
                    ret = Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("hasError"));
                }
                else {
                    ret = Messaging.bool_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("hasError"));
                }
                return ret != 0;
            }

            [Export("setHasError:")]
            set {
                if (IsDirectBinding) {
                    // Sent as a byte, true as 1 and false as 0, taking the same self-or-super
                    // route as the getter.
                    Messaging.void_objc_msgSend_bool(this.Handle, Selector.GetHandle("setHasError:"), value ? (byte)1 : (byte)0);
                }
                else {
                    Messaging.void_objc_msgSendSuper_bool(this.SuperHandle, Selector.GetHandle("setHasError:"), value ? (byte)1 : (byte)0);
                }
            }
        }
    }
}
