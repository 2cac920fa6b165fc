/*
 * Wraps the native UIKit view class registered as DXDataFormItemView so that managed code can
 * create it, unarchive it, adopt an existing native instance, or reach its UIAppearance proxies.
 * Each constructor records whether the instance is the binding type itself or a managed subclass
 * from another assembly. The init paths then message either the object or its superclass to match.
 * The static appearance members resolve a native class handle, either the cached class_ptr or the
 * class registered for T, and wrap the returned proxy in the nested appearance type.
 */
using Foundation;
using ObjCRuntime;
using System;
using System.ComponentModel;
using UIKit;

namespace DevExpress.iOS.DataForm
{
    [Register("DXDataFormItemView", true)]
    public class DXDataFormItemView : UIView
    {
        public override NativeHandle ClassHandle => class_ptr;

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public DXDataFormItemView() : base(NSObjectFlag.Empty)
        {
            // IsDirectBinding is true only when the runtime type lives in the binding assembly.
            // For a subclass defined elsewhere, init goes to SuperHandle through
            // objc_msgSendSuper, so a managed override of init is not entered again.
            // InitializeHandle adopts the handle that init returns.
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            } else {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [DesignatedInitializer]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("initWithCoder:")]
        public DXDataFormItemView(NSCoder coder) : base(NSObjectFlag.Empty)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                // This makes the same direct-or-super choice as init and passes the coder's handle
                // to initWithCoder:. A null coder throws NullReferenceException on coder.Handle
                // before any message is sent.
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
            } else {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXDataFormItemView(NSObjectFlag t) : base(t)
        {
            // This constructor sends no initializer; it only records the binding flag.
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXDataFormItemView(NativeHandle handle) : base(handle)
        {
            // Wraps a native view that already exists at handle; no init message is sent.
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }
        public static DXDataFormItemViewAppearance Appearance {
            get {
                // The proxy comes from class_ptr, so reading Appearance through a subclass still
                // styles every DXDataFormItemView. GetAppearance<T> asks the class registered for
                // T instead, which limits the styling to that subclass.
                return new DXDataFormItemViewAppearance(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(class_ptr, Selector.GetHandle("appearance")));
            }
        }

        public static DXDataFormItemViewAppearance GetAppearance<T>() where T : DXDataFormItemView
        {
            return new DXDataFormItemViewAppearance(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(Class.GetHandle(typeof(T)), Selector.GetHandle("appearance")));
        }

        public static DXDataFormItemViewAppearance AppearanceWhenContainedIn(params System.Type[] containers)
        {
            return new DXDataFormItemViewAppearance(UIAppearance.GetAppearance(class_ptr, containers));
        }

        public static DXDataFormItemViewAppearance GetAppearance(UITraitCollection traits)
        {
            return new DXDataFormItemViewAppearance(UIAppearance.GetAppearance(class_ptr, traits));
        }

        public static DXDataFormItemViewAppearance GetAppearance(UITraitCollection traits, params System.Type[] containers)
        {
            return new DXDataFormItemViewAppearance(UIAppearance.GetAppearance(class_ptr, traits, containers));
        }

        public static DXDataFormItemViewAppearance GetAppearance<T>(UITraitCollection traits) where T : DXDataFormItemView
        {
            return new DXDataFormItemViewAppearance(UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits));
        }

        public static DXDataFormItemViewAppearance GetAppearance<T>(UITraitCollection traits, params System.Type[] containers) where T : DXDataFormItemView
        {
            return new DXDataFormItemViewAppearance(UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits, containers));
        }
                    /// <summary>
                    /// Looked up once by the registered native name; ClassHandle and the untyped
                    /// appearance members all share it.
                    /// </summary>
                    [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
            static readonly NativeHandle class_ptr = Class.GetHandle("DXDataFormItemView");


        public class DXDataFormItemViewAppearance : UIView.UIViewAppearance
        {
            protected internal DXDataFormItemViewAppearance (nint handle) : base (handle)
            {
            }
        }
    }
}
