using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ApiDefinition;
using Foundation;
using ObjCRuntime;
using UIKit;
namespace DevExpress.iOS.Editors
{
    /// <summary>
    /// Binds the native DXTimeEdit class; the registered name must match the native class name
    /// exactly or the class handle lookup finds nothing.
    /// </summary>
    [Register("DXTimeEdit", true)]
    public class DXTimeEdit : DXPickerEditBase
    {
        /// <summary>
        /// Keeps a managed reference to the weakly held native delegate, so the managed wrapper is
        /// not collected while the native side still points at it.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        object __mt_WeakDateDelegate_var;
        /// <summary>
        /// Looked up once per type; every instance and the static appearance members use this
        /// handle.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle("DXTimeEdit");
        public override NativeHandle ClassHandle { get { return class_ptr; } }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public DXTimeEdit() : base(NSObjectFlag.Empty)
        {
            // Direct sends only apply when this exact type comes from the binding assembly; a
            // managed subclass must go through the superclass so native calls reach its overrides
            // correctly.
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                // The native init result replaces the handle; InitializeHandle is given the
                // selector name for error reporting if init returns nothing.
                InitializeHandle(Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            } else {
                InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        /// <summary>
        /// Used when the editor is restored from a storyboard or archive; coder must not be null,
        /// because its Handle is read before the call.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [DesignatedInitializer]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("initWithCoder:")]
        public DXTimeEdit(NSCoder coder) : base(NSObjectFlag.Empty)
        {
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(Messaging.IntPtr_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
            } else {
                InitializeHandle(Messaging.IntPtr_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
            }
        }

        /// <summary>
        /// Lets subclasses skip native init and create the handle themselves.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXTimeEdit(NSObjectFlag t) : base(t)
        {
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
        }

        /// <summary>
        /// Wraps an existing native object without calling any initializer; the runtime uses this
        /// when it surfaces a native instance to managed code.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXTimeEdit(NativeHandle handle) : base(handle)
        {
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
        }

        // @property (nonatomic, weak) id<DXDateEditDelegate> dateDelegate;
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public DateEditDelegate DateDelegate {
            // Returns null when the native delegate is not a DateEditDelegate, even if some
            // delegate is set.
            get {
                return WeakDateDelegate as DateEditDelegate;
            }
            set {
                // Only NSObject-derived values can cross to native code; null is allowed and
                // clears the delegate.
                var o = value as NSObject;
                if (value != null && o == null) {
                    throw new ArgumentException("The object passed of type " + value.GetType () + " does not derive from NSObject");
                } else {
                    WeakDateDelegate = o;
                }
                
            }
        }

        // -(void) clearTime;
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("clearTime")]
        public virtual void ClearTime()
        {
            if (IsDirectBinding) {
                Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("clearTime"));
            } else {
                Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("clearTime"));
            }
        }

        // -(void) forceDateChanged;
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("forceDateChanged")]
        public virtual void ForceTimeChanged()
        {
            // The managed name says time but the native selector is forceDateChanged; keep the
            // selector string as it is.
            if (IsDirectBinding) {
                Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("forceDateChanged"));
            } else {
                Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("forceDateChanged"));
            }
        }

        // -(void) setTime:(int)hour :(int)minute;
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("setTime::")]
        public virtual
        void SetTime(int hour, int minute)
        {
            // Hour and minute are passed through unchecked; any range check happens on the native
            // side.
            if (IsDirectBinding) {
                Messaging.void_objc_msgSend_int_int(this.Handle, Selector.GetHandle("setTime::"), hour, minute);
            } else {
                Messaging.void_objc_msgSendSuper_int_int(this.SuperHandle, Selector.GetHandle("setTime::"), hour, minute);
            }
        }

        // @property (assign, nonatomic) BOOL setDateOnShowDialog;
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool SetTimeOnShowDialog {
            // The managed name says time but the native property is setDateOnShowDialog; the
            // selectors must keep the native spelling.
            [Export("setDateOnShowDialog")]
            get {
                if (IsDirectBinding) {
                    // The native BOOL comes back as a byte, so any nonzero value counts as true.
                    return Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("setDateOnShowDialog")) != 0;
                } else {
                    return Messaging.bool_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("setDateOnShowDialog")) != 0;
                }
            }
            [Export("setSetDateOnShowDialog:")]
            set {
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_bool(this.Handle, Selector.GetHandle("setSetDateOnShowDialog:"), (byte)(value ? 1 : 0));
                } else {
                    Messaging.void_objc_msgSendSuper_bool(this.SuperHandle, Selector.GetHandle("setSetDateOnShowDialog:"), (byte)(value ? 1 : 0));
                }
            }
        }

        // @property (assign, nonatomic) BOOL showPickerIcon;
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool ShowTimeIcon {
            // Exposed as ShowTimeIcon but bound to the native showPickerIcon property.
            [Export("showPickerIcon")]
            get {
                if (IsDirectBinding) {
                    return Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("showPickerIcon")) != 0;
                } else {
                    return Messaging.bool_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("showPickerIcon")) != 0;
                }
            }
            [Export("setShowPickerIcon:")]
            set {
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_bool(this.Handle, Selector.GetHandle("setShowPickerIcon:"), (byte)(value ? 1 : 0));
                } else {
                    Messaging.void_objc_msgSendSuper_bool(this.SuperHandle, Selector.GetHandle("setShowPickerIcon:"), (byte)(value ? 1 : 0));
                }
            }
        }

        // @property (assign, nonatomic) DXTimeFormatMode timeFormatMode;
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual DXTimeFormatMode TimeFormatMode {
            [Export("timeFormatMode")]
            get {
                if (IsDirectBinding) {
                    // The native enum is pointer-sized; casting through long keeps its value on
                    // 64-bit before it becomes the managed enum.
                    return (DXTimeFormatMode)(long)Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("timeFormatMode"));
                } else {
                    return (DXTimeFormatMode)(long)Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("timeFormatMode"));
                }
            }
            [Export("setTimeFormatMode:")]
            set {
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("setTimeFormatMode:"), (IntPtr)(long)value);
                } else {
                    Messaging.void_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("setTimeFormatMode:"), (IntPtr)(long)value);
                }
            }
        }

        // -(id _Nonnull) timeIcon;
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual DXIconSettings TimeIcon {
            // Returns the base DXIconSettings type, so callers must cast if they need
            // DXTimeIconSettings members.
            [Export("timeIcon")]
            get {
                if (IsDirectBinding) {
                    return Runtime.GetNSObject<DXIconSettings>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("timeIcon")));
                } else {
                    return Runtime.GetNSObject<DXIconSettings>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("timeIcon")));
                }
            }
        }

        /// <summary>
        /// The untyped form of DateDelegate; it accepts any NSObject, including objects that do not
        /// implement the delegate protocol.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual NSObject WeakDateDelegate {
            [Export("dateDelegate", ArgumentSemantic.Weak)]
            get {
                NSObject ret;
                if (IsDirectBinding) {
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("dateDelegate")));
                } else {
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dateDelegate")));
                }
                // MarkDirty keeps this wrapper alive while it holds a managed reference to the
                // delegate.
                this.MarkDirty();
                // The fetched delegate is cached too, so a native-created delegate stays reachable
                // from managed code.
                __mt_WeakDateDelegate_var = ret;
                return ret;
            }
            [Export("setDateDelegate:", ArgumentSemantic.Weak)]
            set {
                // Null clears the native delegate by sending a zero handle.
                var handle = (value) == null ? NativeHandle.Zero : value.Handle;
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDateDelegate:"), handle);
                } else {
                    Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDateDelegate:"), handle);
                }
                this.MarkDirty();
                // The strong managed copy is stored after the native set; without it the weak
                // native property could end up pointing at a collected wrapper.
                __mt_WeakDateDelegate_var = (value);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        protected override void Dispose(bool disposing)
        {
            // The cached delegate is only released once the native handle is gone, so an
            // undisposed wrapper keeps its delegate alive.
            base.Dispose(disposing);
            if (Handle == IntPtr.Zero) {
        	    this.__mt_WeakDateDelegate_var = null;
            }
        }

        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors.</summary>
        public static DXTimeEditAppearance Appearance {
            get {
                // Each call builds a new proxy object; settings made through it apply to every
                // DXTimeEdit that is created afterwards.
                return new DXTimeEditAppearance(Messaging.IntPtr_objc_msgSend(class_ptr, Selector.GetHandle("appearance")));
            }
        }

        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors of the specified class.</summary>
        /// <typeparam name="T">The class type to be considered as a search parameter.</typeparam>
        /// <returns>An appearance proxy that can be used to modify DevExpress controls of the specified class.</returns>
        public static DXTimeEditAppearance GetAppearance<T>() where T : DXTimeEdit {
            // Uses T's registered native class, so styling targets only that subclass and not
            // DXTimeEdit in general.
            return new DXTimeEditAppearance(Messaging.IntPtr_objc_msgSend(Class.GetHandle(typeof(T)), Selector.GetHandle("appearance")));
        }

        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors when used in containers matching the specific pattern.</summary>
        /// <param name="containers">An array of classes - the hierarchy of containers in which an instance of the current class should be contained to accept the customizations.</param>
        /// <returns>An appearance proxy that can be used to modify DevExpress controls in specific containers.</returns>
        public static DXTimeEditAppearance AppearanceWhenContainedIn(params System.Type[] containers) {
            // Each container type must map to a native class; the proxy applies only inside that
            // containment chain.
            return new DXTimeEditAppearance(UIKit.UIAppearance.GetAppearance(class_ptr, containers));
        }

        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors when used with the specified trait collections.</summary>
        /// <param name="traits">The matching trait collections.</param>
        /// <returns>An appearance proxy that can be used to modify DevExpress controls when used with the specified trait collections.</returns>
        public static DXTimeEditAppearance GetAppearance(UITraitCollection traits) {
            return new DXTimeEditAppearance(UIKit.UIAppearance.GetAppearance(class_ptr, traits));
        }

        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors when used with the specified trait collections and contained in parent containers matching the specific pattern.</summary>
        /// <param name="traits">The matching trait collections.</param>
        /// <param name="containers">An array of classes - the hierarchy of containers in which an instance of the current class should be contained to accept the customizations.</param>
        /// <returns>An appearance proxy that can be used to modify DevExpress controls when used with the specified trait collections.</returns>
        public static DXTimeEditAppearance GetAppearance(UITraitCollection traits, params System.Type[] containers) {
            return new DXTimeEditAppearance(UIKit.UIAppearance.GetAppearance(class_ptr, traits, containers));
        }

        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors when used with the specified trait collections.</summary>
        /// <param name="traits">The matching trait collections.</param>
        /// <typeparam name="T">The class type to be considered as a search parameter.</typeparam>
        /// <returns>An appearance proxy that can be used to modify DevExpress controls when used with the specified trait collections.</returns>
        public static DXTimeEditAppearance GetAppearance<T>(UITraitCollection traits) where T : DXTimeEdit {
            return new DXTimeEditAppearance(UIKit.UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits));
        }

        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors when used with the specified trait collections and contained in parent containers matching the specific pattern.</summary>
        /// <param name="traits">The matching trait collections.</param>
        /// <param name="containers">An array of classes - the hierarchy of containers in which an instance of the current class should be contained to accept the customizations.</param>
        /// <typeparam name="T">The class type to be considered as a search parameter.</typeparam>
        /// <returns>An appearance proxy that can be used to modify DevExpress controls when used with the specified trait collections.</returns>
        public static DXTimeEditAppearance GetAppearance<T>(UITraitCollection traits, params System.Type[] containers) where T : DXTimeEdit {
            return new DXTimeEditAppearance(UIKit.UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits, containers));
        }

        /// <summary>
        /// Nested so that typed appearance members return a proxy that can also reach the base
        /// picker styling.
        /// </summary>
        public class DXTimeEditAppearance : DevExpress.iOS.Editors.DXPickerEditBase.DXPickerEditBaseAppearance {
            protected internal DXTimeEditAppearance(IntPtr handle) : base (handle) { }
        }
    }
}
