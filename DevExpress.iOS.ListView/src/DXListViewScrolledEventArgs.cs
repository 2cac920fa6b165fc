/*
 * Exposes a native Objective-C scroll-event object to managed code by forwarding every property
 * read or write as an Objective-C message to the instance behind Handle. Nothing is stored on the
 * managed side, so each access shows the native object's current values. The IsDirectBinding flag
 * set in each constructor decides, for the object's lifetime, whether messages go straight to the
 * instance (objc_msgSend) or to its superclass implementation (objc_msgSendSuper). DeltaX and
 * DeltaY are read-only. The other eight properties can also be set: the two item indexes travel as
 * int and the rest as double.
 */
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.ListView {
    /// <summary>
    /// The true argument marks this type as a wrapper around an existing Objective-C class of that
    /// name, so the runtime looks that class up instead of creating a new one for it.
    /// </summary>
    [Register("DXListViewScrolledEventArgs" ,true)]
    public class DXListViewScrolledEventArgs : NSObject {
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle("DXListViewScrolledEventArgs");

        /// <summary>
        /// Returns the cached native class pointer, so it is not looked up again on each call.
        /// </summary>
        public override NativeHandle ClassHandle {
            get {
                return class_ptr;
            }
        }

        /// <summary>
        /// Creates a new native instance. NSObjectFlag.Empty keeps the base constructor from
        /// sending init itself; init is sent below, and InitializeHandle adopts the handle it
        /// returns, with the selector name passed for its error reporting.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public DXListViewScrolledEventArgs() : base(NSObjectFlag.Empty) {
            // True only when the runtime type is declared in this binding assembly. For a subclass
            // from another assembly it is false, and calls then go to the superclass
            // implementation, so a subclass override exported under the same selector is not
            // re-entered when it calls base.
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                // The return stops the superclass send below from running as well, so init is sent
                // only once.
                InitializeHandle(Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
                return;
            }
            // objc_msgSendSuper runs the native init of this class instead of any init that the
            // managed subclass exports.
            InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
        }

        /// <summary>
        /// Sends no init and sets no handle, leaving construction to the subclass that calls it.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXListViewScrolledEventArgs(NSObjectFlag t) : base(t) {
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
        }

        /// <summary>
        /// Wraps a native instance that already exists, identified by handle. No message is sent,
        /// so that object must already be initialized.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXListViewScrolledEventArgs(NativeHandle handle) : base(handle) {
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
        }

        /// <summary>
        /// Only a getter is bound, so this value can be set only on the native side. Each read
        /// sends deltaX and returns the double it yields, with nothing cached, so two reads around
        /// a native change can differ.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual double DeltaX {
            [Export("deltaX")]
            get {
                // Makes the same dispatch choice as the constructor: a direct send for this
                // assembly's types, a superclass send for outside subclasses.
                if (IsDirectBinding) {
                    return Messaging.Double_objc_msgSend(this.Handle, Selector.GetHandle("deltaX"));
                }
                return Messaging.Double_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("deltaX"));
            }
        }

        /// <summary>
        /// Read-only and read the same way as DeltaX, through deltaY.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual double DeltaY {
            [Export("deltaY")]
            get {
                if (IsDirectBinding) {
                    return Messaging.Double_objc_msgSend(this.Handle, Selector.GetHandle("deltaY"));
                }
                return Messaging.Double_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("deltaY"));
            }
        }

        /// <summary>
        /// The getter sends extentHeight, and the setter sends setExtentHeight: with the value as a
        /// double argument. Both pick the direct or superclass path from IsDirectBinding.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual double ExtentHeight {
            [Export("extentHeight")]
            get {
                if (IsDirectBinding) {
                    return Messaging.Double_objc_msgSend(this.Handle, Selector.GetHandle("extentHeight"));
                }
                return Messaging.Double_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("extentHeight"));
            }
            [Export("setExtentHeight:")]
            set {
                // Returning here keeps the superclass send from running too, so each write reaches
                // the native setter once.
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_Double(this.Handle, Selector.GetHandle("setExtentHeight:"), value);
                    return;
                }
                Messaging.void_objc_msgSendSuper_Double(this.SuperHandle, Selector.GetHandle("setExtentHeight:"), value);
            }
        }

        /// <summary>
        /// Uses the same get/set pattern as ExtentHeight, through extentWidth and setExtentWidth:.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual double ExtentWidth {
            [Export("extentWidth")]
            get {
                if (IsDirectBinding) {
                    return Messaging.Double_objc_msgSend(this.Handle, Selector.GetHandle("extentWidth"));
                }
                return Messaging.Double_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("extentWidth"));
            }
            [Export("setExtentWidth:")]
            set {
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_Double(this.Handle, Selector.GetHandle("setExtentWidth:"), value);
                    return;
                }
                Messaging.void_objc_msgSendSuper_Double(this.SuperHandle, Selector.GetHandle("setExtentWidth:"), value);
            }
        }

        /// <summary>
        /// The index properties use the int variants of the messaging helpers, so the value crosses
        /// as a 32-bit int and not as a double. No range check happens on this side, so a negative
        /// value is passed through unchanged.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual int FirstVisibleItemIndex {
            [Export("firstVisibleItemIndex")]
            get {
                if (IsDirectBinding) {
                    return Messaging.int_objc_msgSend(this.Handle, Selector.GetHandle("firstVisibleItemIndex"));
                }
                return Messaging.int_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("firstVisibleItemIndex"));
            }
            [Export("setFirstVisibleItemIndex:")]
            set {
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_int(this.Handle, Selector.GetHandle("setFirstVisibleItemIndex:"), value);
                    return;
                }
                Messaging.void_objc_msgSendSuper_int(this.SuperHandle, Selector.GetHandle("setFirstVisibleItemIndex:"), value);
            }
        }

        /// <summary>
        /// Uses the same int pattern as FirstVisibleItemIndex. Nothing here checks its value
        /// against the first index.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual int LastVisibleItemIndex {
            [Export("lastVisibleItemIndex")]
            get {
                if (IsDirectBinding) {
                    return Messaging.int_objc_msgSend(this.Handle, Selector.GetHandle("lastVisibleItemIndex"));
                }
                return Messaging.int_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("lastVisibleItemIndex"));
            }
            [Export("setLastVisibleItemIndex:")]
            set {
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_int(this.Handle, Selector.GetHandle("setLastVisibleItemIndex:"), value);
                    return;
                }
                Messaging.void_objc_msgSendSuper_int(this.SuperHandle, Selector.GetHandle("setLastVisibleItemIndex:"), value);
            }
        }

        /// <summary>
        /// A double get/set pair through offsetX and setOffsetX:.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual double OffsetX {
            [Export("offsetX")]
            get {
                if (IsDirectBinding) {
                    return Messaging.Double_objc_msgSend(this.Handle, Selector.GetHandle("offsetX"));
                }
                return Messaging.Double_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("offsetX"));
            }
            [Export("setOffsetX:")]
            set {
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_Double(this.Handle, Selector.GetHandle("setOffsetX:"), value);
                    return;
                }
                Messaging.void_objc_msgSendSuper_Double(this.SuperHandle, Selector.GetHandle("setOffsetX:"), value);
            }
        }

        /// <summary>
        /// A double get/set pair through offsetY and setOffsetY:, shaped like OffsetX.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual double OffsetY {
            [Export("offsetY")]
            get {
                if (IsDirectBinding) {
                    return Messaging.Double_objc_msgSend(this.Handle, Selector.GetHandle("offsetY"));
                }
                return Messaging.Double_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("offsetY"));
            }
            [Export("setOffsetY:")]
            set {
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_Double(this.Handle, Selector.GetHandle("setOffsetY:"), value);
                    return;
                }
                Messaging.void_objc_msgSendSuper_Double(this.SuperHandle, Selector.GetHandle("setOffsetY:"), value);
            }
        }

        /// <summary>
        /// A double get/set pair through viewportHeight and setViewportHeight:.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual double ViewportHeight {
            [Export("viewportHeight")]
            get {
                if (IsDirectBinding) {
                    return Messaging.Double_objc_msgSend(this.Handle, Selector.GetHandle("viewportHeight"));
                }
                return Messaging.Double_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("viewportHeight"));
            }
            [Export("setViewportHeight:")]
            set {
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_Double(this.Handle, Selector.GetHandle("setViewportHeight:"), value);
                    return;
                }
                Messaging.void_objc_msgSendSuper_Double(this.SuperHandle, Selector.GetHandle("setViewportHeight:"), value);
            }
        }

        /// <summary>
        /// A double get/set pair through viewportWidth and setViewportWidth:.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual double ViewportWidth {
            [Export("viewportWidth")]
            get {
                if (IsDirectBinding) {
                    return Messaging.Double_objc_msgSend(this.Handle, Selector.GetHandle("viewportWidth"));
                }
                return Messaging.Double_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("viewportWidth"));
            }
            [Export("setViewportWidth:")]
            set {
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_Double(this.Handle, Selector.GetHandle("setViewportWidth:"), value);
                    return;
                }
                Messaging.void_objc_msgSendSuper_Double(this.SuperHandle, Selector.GetHandle("setViewportWidth:"), value);
            }
        }
    }
}
