/*
 * Exposes a native tab control view to C#, forwarding each property to the matching Objective-C
 * getter or setter. Every accessor first checks IsDirectBinding: instances of this exact type
 * message themselves with objc_msgSend, while managed subclasses use objc_msgSendSuper so that
 * their own overrides of exported selectors are not re-entered. The weak dataSource and delegate
 * properties also keep the last value in a private field, which Dispose clears once the native
 * handle is gone. The events and the tap callback are served by a private delegate object that is
 * created on first use and installed as the Delegate.
 */
using System;
using System.ComponentModel;
using CoreGraphics;
using DevExpress.Shared;
using Foundation;
using ObjCRuntime;
using UIKit;
using DevExpress.Shared.Implementation;
using Class = ObjCRuntime.Class;

namespace DevExpress.iOS.Navigation
{
    // @interface DXTabControlUIView : UIView
    [Register("DXTabControlUIView", true)]
    public class DXTabControlUIView : UIView
    {
        /// <summary>
        /// Looked up once by the native class name and returned from ClassHandle, so every instance
        /// and the Appearance property target that registered class.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle("DXTabControlUIView");

        /// <summary>
        /// Holds the last data source seen through the property; the native property is weak, so
        /// this managed reference is what keeps the C# object alive while the view uses it.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        object __mt_DataSource_var;
        /// <summary>
        /// Plays the same role as the data source field, for whatever object is set or read as the
        /// delegate.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        object __mt_WeakDelegate_var;

        public override NativeHandle ClassHandle
        {
            get { return class_ptr; }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public DXTabControlUIView() : base(NSObjectFlag.Empty)
        {
            // True only when the runtime type comes from this binding assembly; a user subclass
            // gets false and therefore takes the superclass init path below.
            IsDirectBinding = GetType().Assembly == global::ApiDefinitions.Messaging.this_assembly;
            if (IsDirectBinding)
            {
                // Sends init to the object itself; the base constructor was given
                // NSObjectFlag.Empty, so no init has run yet.
                InitializeHandle(global::ApiDefinitions.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
                return;
            }
            // Subclasses start with the superclass init, so an init they export themselves is not
            // called recursively.
            InitializeHandle(global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [DesignatedInitializer]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("initWithCoder:")]
        public DXTabControlUIView(NSCoder coder) : base(NSObjectFlag.Empty)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinitions.Messaging.this_assembly;
            if (IsDirectBinding)
            {
                // Uses the same split as the parameterless constructor; a coder must be supplied
                // because its Handle is read unconditionally.
                InitializeHandle(global::ApiDefinitions.Messaging.IntPtr_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
                return;
            }
            InitializeHandle(global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXTabControlUIView(NSObjectFlag t) : base(t)
        {
            // Lets a subclass run its own initialization; only the binding mode is set here.
            IsDirectBinding = GetType().Assembly == global::ApiDefinitions.Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXTabControlUIView(NativeHandle handle) : base(handle)
        {
            // Wraps a native view that already exists; no init message is sent.
            IsDirectBinding = GetType().Assembly == global::ApiDefinitions.Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool AnimationEnabled
        {
            [Export("animationEnabled")]
            get
            {
                byte ret;
                if (IsDirectBinding)
                    ret = global::ApiDefinitions.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("animationEnabled"));
                else
                    ret = global::ApiDefinitions.Messaging.bool_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("animationEnabled"));
                // The native BOOL arrives as a byte; any nonzero value reads as true.
                return ret != 0;
            }
            [Export("setAnimationEnabled:")]
            set
            {
                if (IsDirectBinding)
                {
                    // true and false are sent as 1 and 0.
                    global::ApiDefinitions.Messaging.void_objc_msgSend_bool(this.Handle, Selector.GetHandle("setAnimationEnabled:"), value ? (byte)1 : (byte)0);
                    return;
                }
                global::ApiDefinitions.Messaging.void_objc_msgSendSuper_bool(this.SuperHandle, Selector.GetHandle("setAnimationEnabled:"), value ? (byte)1 : (byte)0);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual IDXTabControlDataSource DataSource
        {
            [Export("dataSource", ArgumentSemantic.Weak)]
            get
            {
                // Read with GetINativeObject without taking ownership, so a native object with no
                // managed counterpart can still come back under the interface type.
                IDXTabControlDataSource ret;
                if (IsDirectBinding)
                    ret = Runtime.GetINativeObject<IDXTabControlDataSource>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("dataSource")), false);
                else
                    ret = Runtime.GetINativeObject<IDXTabControlDataSource>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dataSource")), false);
                // The value just read replaces the cached reference, so the field tracks what the
                // native side currently returns.
                MarkDirty();
                __mt_DataSource_var = ret;
                return ret;
            }
            [Export("setDataSource:", ArgumentSemantic.Weak)]
            set
            {
                // Null is rejected here, so the data source cannot be cleared through this setter.
                NativeHandle native_value = value.GetNonNullHandle("value");
                if (IsDirectBinding)
                    global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDataSource:"), native_value);
                else
                    global::ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDataSource:"), native_value);
                MarkDirty();
                // Cached after the native call so that the managed object outlives its weak native
                // reference.
                __mt_DataSource_var = value;
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public DXTabControlUIViewDelegate Delegate
        {
            // Yields null when the native delegate is any other object, including one that only
            // implements IDXTabControlUIViewDelegate without deriving from
            // DXTabControlUIViewDelegate.
            get { return WeakDelegate as DXTabControlUIViewDelegate; }
            set
            {
                var rvalue = value as NSObject;
                // Anything that is not an NSObject is refused with ArgumentException; null passes
                // through and clears the delegate.
                if (value != null && rvalue == null)
                    throw new ArgumentException("The object passed of type " + value.GetType() + " does not derive from NSObject");
                WeakDelegate = rvalue;
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual TabControlPosition Position
        {
            [Export("position", ArgumentSemantic.Assign)]
            get
            {
                // The enum travels as a native integer: a value whose underlying number is 1 is
                // sent and read back as nint 1, then cast through long.
                if (IsDirectBinding)
                    return (TabControlPosition)(long)global::ApiDefinitions.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("position"));
                return (TabControlPosition)(long)global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("position"));
            }
            [Export("setPosition:", ArgumentSemantic.Assign)]
            set
            {
                if (IsDirectBinding)
                {
                    global::ApiDefinitions.Messaging.void_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("setPosition:"), (nint)(long)value);
                    return;
                }
                global::ApiDefinitions.Messaging.void_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("setPosition:"), (nint)(long)value);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual PagerScrollDirection ScrollDirection
        {
            [Export("scrollDirection")]
            get
            {
                if (IsDirectBinding)
                    return (PagerScrollDirection)(long)global::ApiDefinitions.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("scrollDirection"));
                return (PagerScrollDirection)(long)global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("scrollDirection"));
            }
            [Export("setScrollDirection:")]
            set
            {
                if (IsDirectBinding)
                {
                    // Uses the same integer round trip as Position; no range check is done on the
                    // managed side.
                    global::ApiDefinitions.Messaging.void_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("setScrollDirection:"), (nint)(long)value);
                    return;
                }
                global::ApiDefinitions.Messaging.void_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("setScrollDirection:"), (nint)(long)value);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual nint SelectedItemIndex
        {
            [Export("selectedItemIndex")]
            get
            {
                // The index is passed and returned as nint, with no conversion or bounds check on
                // this side.
                if (IsDirectBinding)
                    return global::ApiDefinitions.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("selectedItemIndex"));
                return global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("selectedItemIndex"));
            }
            [Export("setSelectedItemIndex:")]
            set
            {
                if (IsDirectBinding)
                {
                    global::ApiDefinitions.Messaging.void_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("setSelectedItemIndex:"), value);
                    return;
                }
                global::ApiDefinitions.Messaging.void_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("setSelectedItemIndex:"), value);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual DXTabsSettings Settings
        {
            [Export("settings")]
            get
            {
                // Returns null when the native settings pointer is nil.
                if (IsDirectBinding)
                    return Runtime.GetNSObject<DXTabsSettings>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("settings")));
                return Runtime.GetNSObject<DXTabsSettings>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("settings")));
            }
            [Export("setSettings:")]
            set
            {
                // Null is rejected, so a settings object must always be supplied.
                NativeHandle native_value = value.GetNonNullHandle("value");
                if (IsDirectBinding)
                {
                    global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setSettings:"), native_value);
                    return;
                }
                global::ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setSettings:"), native_value);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool SwipeEnabled
        {
            [Export("swipeEnabled")]
            get
            {
                byte ret;
                if (IsDirectBinding)
                    ret = global::ApiDefinitions.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("swipeEnabled"));
                else
                    ret = global::ApiDefinitions.Messaging.bool_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("swipeEnabled"));
                // A nonzero byte means swipe is enabled.
                return ret != 0;
            }
            [Export("setSwipeEnabled:")]
            set
            {
                if (IsDirectBinding)
                {
                    global::ApiDefinitions.Messaging.void_objc_msgSend_bool(this.Handle, Selector.GetHandle("setSwipeEnabled:"), value ? (byte)1 : (byte)0);
                    return;
                }
                global::ApiDefinitions.Messaging.void_objc_msgSendSuper_bool(this.SuperHandle, Selector.GetHandle("setSwipeEnabled:"), value ? (byte)1 : (byte)0);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual NSObject WeakDelegate
        {
            [Export("delegate", ArgumentSemantic.Weak)]
            get
            {
                NSObject ret;
                if (IsDirectBinding)
                    ret = Runtime.GetNSObject(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("delegate")));
                else
                    ret = Runtime.GetNSObject(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("delegate")));
                MarkDirty();
                // The getter and the setter both refresh the cached reference, keeping the managed
                // delegate alive while the native weak property points at it.
                __mt_WeakDelegate_var = ret;
                return ret;
            }
            [Export("setDelegate:", ArgumentSemantic.Weak)]
            set
            {
                // GetHandle maps null to a zero handle, so unlike the data source setter,
                // assigning null here clears the native delegate.
                NativeHandle native_value = value.GetHandle();
                if (IsDirectBinding)
                    global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDelegate:"), native_value);
                else
                    global::ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDelegate:"), native_value);
                MarkDirty();
                __mt_WeakDelegate_var = value;
            }
        }

        /// <summary>
        /// Returns the private delegate, installing a new one when the current Delegate is missing
        /// or of another type.
        /// </summary>
        _DXTabControlUIViewDelegate EnsureDXTabControlUIViewDelegate()
        {
            var del = Delegate;
            // A missing or foreign delegate is replaced, so subscribing to an event or setting
            // DidTappedTab discards a custom Delegate that was assigned earlier.
            if (del == null || !(del is _DXTabControlUIViewDelegate))
            {
                del = new _DXTabControlUIViewDelegate();
                Delegate = del;
            }
            // At this point del is either the existing private delegate or the one just created,
            // so the cast succeeds.
            return (_DXTabControlUIViewDelegate)del;
        }

        /// <summary>
        /// Private delegate that turns native callbacks into the event and the tap callback stored
        /// in its two fields.
        /// </summary>
        [Register]
        sealed class _DXTabControlUIViewDelegate : DXTabControlUIViewDelegate
        {
            internal EventHandler<DXTabControlUIViewDelegateSelectedEventArgs> didSelectedIndexChanged;
            internal DXTabControlUIViewDelegateTap didTappedTab;

            public _DXTabControlUIViewDelegate() 
            { 
                // Marked as not directly bound because it is a managed subclass of the delegate
                // class.
                IsDirectBinding = false; 
            }

            [Preserve(Conditional = true)]
            public override void DidSelectedIndexChanged(DXTabControlUIView tabView, int oldIndex, int newIndex)
            {
                // Copied to a local first, so a handler removed between the check and the call
                // cannot cause a null invoke.
                var evt = didSelectedIndexChanged;
                if (evt != null)
                {
                    // A fresh args object is built for each change: a move from tab 0 to tab 2
                    // yields OldIndex 0 and NewIndex 2, with the view as the sender.
                    var args = new DXTabControlUIViewDelegateSelectedEventArgs(oldIndex, newIndex);
                    evt(tabView, args);
                }
            }
    
            /// <summary>
            /// With no callback set, the tap is reported as true; otherwise the callback's own
            /// answer goes back to the native view.
            /// </summary>
            [Preserve(Conditional = true)]
            public override bool DidTappedTab(DXTabControlUIView tabView, int index) { var evt = didTappedTab; return evt == null || evt(tabView, index); }
        }

        public event EventHandler<DXTabControlUIViewDelegateSelectedEventArgs> DidSelectedIndexChanged
        {
            // Adding and removing a handler both go through EnsureDXTabControlUIViewDelegate, so
            // even a remove can install the private delegate.
            add { EnsureDXTabControlUIViewDelegate().didSelectedIndexChanged += value; }
            remove { EnsureDXTabControlUIViewDelegate().didSelectedIndexChanged -= value; }
        }

        public DXTabControlUIViewDelegateTap DidTappedTab
        {
            // Reading the callback also installs the private delegate if it is not already in
            // place.
            get { return EnsureDXTabControlUIViewDelegate().didTappedTab; }
            set { EnsureDXTabControlUIViewDelegate().didTappedTab = value; }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first; the cached references are dropped only once the handle is
            // actually zero.
            base.Dispose(disposing);
            if (Handle == IntPtr.Zero)
            {
                // Stops the view from keeping its data source and delegate alive after release.
                __mt_DataSource_var = null;
                __mt_WeakDelegate_var = null;
            }
        }

        public class DXTabControlUIViewAppearance : UIViewAppearance
        {
            /// <summary>
            /// Wraps the native appearance proxy handle returned by the factory methods below.
            /// </summary>
            protected internal DXTabControlUIViewAppearance(nint handle) : base(handle)
            {
            }
        }

        public static DXTabControlUIViewAppearance Appearance
        {
            // Builds a new wrapper on each call, around the appearance proxy for this native
            // class, which styles every instance.
            get { return new DXTabControlUIViewAppearance(global::ApiDefinitions.Messaging.IntPtr_objc_msgSend(class_ptr, Selector.GetHandle("appearance"))); }
        }

        public static DXTabControlUIViewAppearance GetAppearance<T>() where T : DXTabControlUIView
        {
            // Targets the native class registered for T, so the styling reaches only T and its
            // subclasses.
            return new DXTabControlUIViewAppearance(global::ApiDefinitions.Messaging.IntPtr_objc_msgSend(Class.GetHandle(typeof(T)), Selector.GetHandle("appearance")));
        }

        public static DXTabControlUIViewAppearance AppearanceWhenContainedIn(params Type[] containers)
        {
            // Limits the proxy to instances placed inside the given container types.
            return new DXTabControlUIViewAppearance(UIAppearance.GetAppearance(class_ptr, containers));
        }

        public static DXTabControlUIViewAppearance GetAppearance(UITraitCollection traits)
        {
            // Limits the proxy to instances whose trait collection matches traits.
            return new DXTabControlUIViewAppearance(UIAppearance.GetAppearance(class_ptr, traits));
        }

        public static DXTabControlUIViewAppearance GetAppearance(UITraitCollection traits, params Type[] containers)
        {
            // Combines the trait filter and the container filter.
            return new DXTabControlUIViewAppearance(UIAppearance.GetAppearance(class_ptr, traits, containers));
        }

        public static DXTabControlUIViewAppearance GetAppearance<T>(UITraitCollection traits) where T : DXTabControlUIView
        {
            return new DXTabControlUIViewAppearance(UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits));
        }

        public static DXTabControlUIViewAppearance GetAppearance<T>(UITraitCollection traits, params Type[] containers) where T : DXTabControlUIView
        {
            // Applies the same combination as above to subclass T.
            return new DXTabControlUIViewAppearance(UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits, containers));
        }
    }
}
