/*
 * Wraps a native Objective-C settings object for one swipe button, carrying an integer location, a
 * caption, a view-info object, a callback taking an int and a view provider. The constructor
 * rejects null reference arguments and turns the managed callback into a stack-held Objective-C
 * block through a trampoline. It passes that block with the other handles to one native
 * initializer, then disposes the block literal in a finally clause. The properties read and, for
 * four of them, write those values on the native instance; the Handler getter turns the stored
 * native block back into an Action<int>. Every accessor picks a direct or super send from the
 * IsDirectBinding flag recorded by the constructors.
 */
using Foundation;
using ObjCRuntime;
using System;
using System.ComponentModel;
using Messaging = ApiDefinition.Messaging;

namespace DevExpress.iOS.Grid {
    /// <summary>A set of parameters specifying settings of a button displayed on a row swipe.</summary>
    [Register("MivaFenRowSwipeButtonSettings", true)]
    public class MivaFenRowSwipeButtonSettings : NSObject {

        /// <summary>
        /// Fetched once from the registered class name; ClassHandle returns it so allocation
        /// targets this native class.
        /// </summary>
        static readonly NativeHandle class_ptr = Class.GetHandle("MivaFenRowSwipeButtonSettings");
        
        
        public override NativeHandle ClassHandle { get { return class_ptr; } }
        [BindingImpl(BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public MivaFenRowSwipeButtonSettings() : base(NSObjectFlag.Empty) {
            // Direct sends apply only when the instance is exactly this binding type; other
            // subclasses send to super so their own overrides are not re-entered.
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            } else {
                InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        /// <summary>
        /// Records the binding mode without sending an initializer, so a subclass can run its own
        /// native init.
        /// </summary>
        [BindingImpl(BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected MivaFenRowSwipeButtonSettings(NSObjectFlag t) : base(t) {
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
        }

        /// <summary>
        /// Wraps an already existing native instance, as the getters of other settings classes
        /// produce through Runtime.GetNSObject; no initializer is sent.
        /// </summary>
        [BindingImpl(BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal MivaFenRowSwipeButtonSettings(NativeHandle handle) : base(handle) {
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.Optimizable)]
        [Export("initWithLocation:andWithCaption:andWithViewInfo:andHandler:andViewProvider:")]
        public unsafe MivaFenRowSwipeButtonSettings(int location, NSString caption, MivaFenSwipeButtonViewInfo viewInfo, [BlockProxy(typeof(Trampolines.NIDActionArity1V1))] Action<int> handler, NSObject viewProvider) : base(NSObjectFlag.Empty) {
            // Caption, viewInfo, handler and viewProvider are all checked before the block is
            // created, so a null argument throws before anything needs disposing.
            if (caption == null)
                throw new ArgumentNullException("caption");
            var nativecaption = caption.GetHandle();
            if (viewInfo == null)
                throw new ArgumentNullException("viewInfo");
            var nativeviewInfo = viewInfo.GetHandle();
            if (handler == null)
                throw new ArgumentNullException("handler");
            if (viewProvider == null)
                throw new ArgumentNullException("viewProvider");
            var nativeviewProvider = viewProvider.GetHandle();
            // Wraps the managed Action<int> in a BlockLiteral value through the trampoline, so
            // native code can invoke it as an Objective-C block.
            var block_handler = Trampolines.SDActionArity1V1.CreateBlock(handler);
            try {
                // Takes the address of the stack-held literal, which needs the unsafe context; the
                // pointer is valid only while this method is running.
                BlockLiteral *block_ptr_handler = &block_handler;
                IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
                if (IsDirectBinding) {
                    // Argument order follows the selector: the int location, then the caption,
                    // view-info, block pointer and view-provider handles.
                    InitializeHandle(Messaging.IntPtr_objc_msgSend_int_NativeHandle_NativeHandle_NativeHandle_NativeHandle(this.Handle, Selector.GetHandle("initWithLocation:andWithCaption:andWithViewInfo:andHandler:andViewProvider:"), location, nativecaption, nativeviewInfo, (IntPtr) block_ptr_handler, nativeviewProvider), "initWithLocation:andWithCaption:andWithViewInfo:andHandler:andViewProvider:");
                } else {
                    InitializeHandle(Messaging.IntPtr_objc_msgSendSuper_int_NativeHandle_NativeHandle_NativeHandle_NativeHandle(this.SuperHandle, Selector.GetHandle("initWithLocation:andWithCaption:andWithViewInfo:andHandler:andViewProvider:"), location, nativecaption, nativeviewInfo, (IntPtr) block_ptr_handler, nativeviewProvider), "initWithLocation:andWithCaption:andWithViewInfo:andHandler:andViewProvider:");
                }
            } finally {
                // Runs whether the send succeeds or throws, releasing the managed side of the
                // block literal once the initializer call is over.
                block_handler.Dispose ();
            }
        }

        [BindingImpl(BindingImplOptions.Optimizable)]
        public virtual NSString Caption {
            [Export("caption")]
            get {
                NSString ret;
                if (IsDirectBinding) {
                    // The caption comes back as a native string handle and is wrapped as an
                    // NSString by Runtime.GetNSObject.
                    ret = Runtime.GetNSObject<NSString>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("caption")));
                } else {
                    ret = Runtime.GetNSObject<NSString>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("caption")));
                }
                return ret;
            }
            [Export("setCaption:")]
            set {
                // Null captions are rejected here just as in the constructor.
                if (value == null) throw new ArgumentNullException ("value");
                var nativevalue = value.GetHandle();
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setCaption:"), nativevalue);
                } else {
                    Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setCaption:"), nativevalue);
                }
            }
        }

        [BindingImpl(BindingImplOptions.Optimizable)]
        public virtual unsafe Action<int> Handler {
            [Export("handler")]
            [return: DelegateProxy(typeof(Trampolines.SDActionArity1V1))]
            get {
                IntPtr ret;
                if (IsDirectBinding) {
                    ret = Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("handler"));
                } else {
                    ret = Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("handler"));
                }
                // The native getter returns a raw block pointer, which the trampoline's Create
                // wraps as an Action<int> that calls back into the native block.
                return (Action<int>) Trampolines.NIDActionArity1V1.Create (ret);
            }
            [Export("setHandler:")]
            [param: BlockProxy(typeof(Trampolines.NIDActionArity1V1))]
            set {
                if (value == null) throw new ArgumentNullException ("value");
                // The setter builds a fresh block literal for each assignment, using the same
                // trampoline as the constructor.
                var block_value = Trampolines.SDActionArity1V1.CreateBlock(value);
                try {
                    BlockLiteral *block_ptr_value = &block_value;
                    if (IsDirectBinding) {
                        Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setHandler:"), (IntPtr) block_ptr_value);
                    } else {
                        Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setHandler:"), (IntPtr) block_ptr_value);
                    }
                } finally {
                    // Disposed in finally as in the constructor, once setHandler: has returned.
                    block_value.Dispose ();
                }
            }
        }

        [BindingImpl(BindingImplOptions.Optimizable)]
        public virtual int Location {
            [Export("location")]
            get {
                if (IsDirectBinding) {
                    // Location is passed as a plain int in both directions, with no range check on
                    // the managed side.
                    return Messaging.int_objc_msgSend(this.Handle, Selector.GetHandle("location"));
                }
                return Messaging.int_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("location"));
            }
            [Export("setLocation:")]
            set {
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_int(this.Handle, Selector.GetHandle("setLocation:"), value);
                } else {
                    Messaging.void_objc_msgSendSuper_int(this.SuperHandle, Selector.GetHandle("setLocation:"), value);
                }
            }
        }

        [BindingImpl(BindingImplOptions.Optimizable)]
        public virtual MivaFenSwipeButtonViewInfo ViewInfo {
            // This property is read through the native "color" selector and written through
            // "setColor:", while the constructor passes the same object as its viewInfo argument.
            [Export("color")]
            get {
                MivaFenSwipeButtonViewInfo ret;
                if (IsDirectBinding) {
                    ret = Runtime.GetNSObject<MivaFenSwipeButtonViewInfo>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("color")));
                } else {
                    ret = Runtime.GetNSObject<MivaFenSwipeButtonViewInfo>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("color")));
                }
                return ret;
            }
            [Export("setColor:")]
            set {
                // A null value throws before any send, in line with the constructor's check on
                // viewInfo.
                if (value == null) throw new ArgumentNullException ("value");
                var nativevalue = value.GetHandle();
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setColor:"), nativevalue);
                } else {
                    Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setColor:"), nativevalue);
                }
            }
        }

        [BindingImpl(BindingImplOptions.Optimizable)]
        public virtual NSObject ViewProvider {
            [Export("viewProvider")]
            get {
                NSObject ret;
                if (IsDirectBinding) {
                    // Read-only on the managed side: the view provider can only be supplied
                    // through the constructor and is read back here as a plain NSObject.
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("viewProvider")));
                } else {
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("viewProvider")));
                }
                return ret;
            }
        }
    }
}
