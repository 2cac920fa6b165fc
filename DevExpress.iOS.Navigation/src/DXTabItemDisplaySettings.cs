/*
 * Exposes a native Objective-C tab item appearance object to C# as a managed wrapper: each
 * property forwards its getter and setter as an Objective-C message to the native instance, so the
 * native object holds the values, not this class. Every accessor branches on IsDirectBinding,
 * which each constructor sets. It sends the message to Handle, or to the superclass implementation
 * through SuperHandle when the runtime type comes from an assembly other than
 * Messaging.this_assembly. Object-valued properties turn returned pointers into wrappers with
 * Runtime.GetNSObject, and several keep that wrapper in a private field that Dispose clears once
 * the native handle is zero.
 */
using ApiDefinitions;
using Foundation;
using ObjCRuntime;
using System;
using System.ComponentModel;
using UIKit;

namespace DevExpress.iOS.Navigation
{
    /// <summary>
    /// The second Register argument marks this as a wrapper for a native class that already exists,
    /// so it is bound by name rather than a new Objective-C class being created.
    /// </summary>
    [Register("DXTabItemDisplaySettings", true)]
    public class DXTabItemDisplaySettings : NSObject
    {
        /// <summary>
        /// Creates a new native instance: the base constructor gets NSObjectFlag.Empty so it does
        /// no native initialization, and this constructor then sends init itself and records the
        /// returned pointer as the wrapper's handle through InitializeHandle.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public DXTabItemDisplaySettings() : base(NSObjectFlag.Empty)
        {
            // IsDirectBinding must be decided before any message is sent, because the init call
            // right after and every accessor below branch on it; a subclass declared in another
            // assembly gets false.
            base.IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
            if (IsDirectBinding)
            {
                // Direct case: init goes straight to the native object, so the native class's own
                // init runs.
                InitializeHandle(Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("init")), "init");
            }
            else
            {
                // Subclass case: the message goes to the native superclass implementation through
                // SuperHandle, so init is not dispatched back into a managed override of the same
                // selector, which could recurse.
                InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
            }
        }
        /// <summary>
        /// For subclasses that perform their own native initialization; passing the flag on means
        /// no native object is created or initialized here, so the handle has to be set before any
        /// property is used.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXTabItemDisplaySettings(NSObjectFlag t) : base(t)
        {
            base.IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
        }

        /// <summary>
        /// Wraps a native object that already exists, for example a pointer that
        /// Runtime.GetNSObject turns into a wrapper in one of the getters below; no init message is
        /// sent, so the native state is left as it is.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXTabItemDisplaySettings(NativeHandle handle) : base(handle)
        {
            base.IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
        }

        /// <summary>
        /// A plain double passed by value in both directions, with no managed reference kept; this
        /// wrapper does no range checking, so whatever value is given reaches the native setter
        /// unchanged.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual double CornerRadius {
            [Export("cornerRadius")]
            get {
                if (IsDirectBinding)
                {
                    return Messaging.Double_objc_msgSend(Handle, Selector.GetHandle("cornerRadius"));
                }
                else
                {
                    return Messaging.Double_objc_msgSendSuper(SuperHandle, Selector.GetHandle("cornerRadius"));
                }
            }
            [Export("setCornerRadius:")]
            set {
                if (IsDirectBinding)
                {
                    Messaging.void_objc_msgSend_Double(Handle, Selector.GetHandle("setCornerRadius:"), value);
                }
                else
                {
                    Messaging.void_objc_msgSendSuper_Double(SuperHandle, Selector.GetHandle("setCornerRadius:"), value);
                }
            }
        }

        /// <summary>
        /// Enum values travel as a native-sized integer: the getter widens the returned IntPtr to
        /// long before casting to the enum, and the setter does the reverse, so a mode whose
        /// underlying value is 2 is sent as (IntPtr)2.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual TabControlItemDisplayMode DisplayMode {
            [Export("displayMode", ArgumentSemantic.Assign)]
            get {
                TabControlItemDisplayMode ret;
                if (IsDirectBinding)
                {
                    ret = (TabControlItemDisplayMode)(long)Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("displayMode"));
                }
                else
                {
                    ret = (TabControlItemDisplayMode)(long)Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("displayMode"));
                }
                return ret;
            }
            [Export("setDisplayMode:", ArgumentSemantic.Assign)]
            set {
                if (IsDirectBinding)
                {
                    // A number with no matching enum member is still sent as is, because the casts
                    // do no validation.
                    Messaging.void_objc_msgSend_IntPtr(Handle, Selector.GetHandle("setDisplayMode:"), (IntPtr)(long)value);
                }
                else
                {
                    Messaging.void_objc_msgSendSuper_IntPtr(SuperHandle, Selector.GetHandle("setDisplayMode:"), (IntPtr)(long)value);
                }
            }
        }

        /// <summary>
        /// Returns whatever wrapper Runtime.GetNSObject finds or creates for the native font
        /// pointer; a null native pointer comes back as null.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual UIFont Font {
            [Export("font", ArgumentSemantic.Assign)]
            get {
                UIFont ret;
                if (IsDirectBinding)
                {
                    ret = Runtime.GetNSObject<UIFont>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("font")));
                }
                else
                {
                    ret = Runtime.GetNSObject<UIFont>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("font")));
                }
                // The wrapper is stored in a private field so this object holds a managed
                // reference to it for as long as it lives; MarkDirty is called first so the
                // runtime knows this wrapper's managed references have changed.
                MarkDirty();
                __mt_Font_var = ret;
                return ret;
            }
            [Export("setFont:", ArgumentSemantic.Assign)]
            set {
                // The handle is taken once before branching so both paths send the same pointer;
                // the managed value is cached only after the native setter has been sent.
                var arg0 = value.GetHandle();
                if (IsDirectBinding)
                {
                    Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setFont:"), arg0);
                }
                else
                {
                    Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setFont:"), arg0);
                }
                MarkDirty();
                __mt_Font_var = value;
            }
        }

        /// <summary>
        /// Unlike WidthInfo, neither accessor here stores the wrapper in a private field or calls
        /// MarkDirty, so this object keeps no managed reference to the height settings; only the
        /// native object refers to them.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual DXTabItemSizeSettings HeightInfo {
            [Export("heightInfo")]
            get {
                DXTabItemSizeSettings ret;
                if (IsDirectBinding)
                {
                    ret = Runtime.GetNSObject<DXTabItemSizeSettings>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("heightInfo")));
                }
                else
                {
                    ret = Runtime.GetNSObject<DXTabItemSizeSettings>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("heightInfo")));
                }
                return ret;
            }
            [Export("setHeightInfo:")]
            set {
                var arg0 = value.GetHandle();
                if (IsDirectBinding)
                {
                    Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setHeightInfo:"), arg0);
                }
                else
                {
                    Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setHeightInfo:"), arg0);
                }
            }
        }

        /// <summary>
        /// Same pattern as Font: the native color pointer is wrapped and cached, and the cache is
        /// refreshed on every get and set, so it reflects the last value read or written through
        /// this property.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual UIColor IconColor {
            [Export("iconColor", ArgumentSemantic.Assign)]
            get {
                UIColor ret;
                if (IsDirectBinding)
                {
                    ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("iconColor")));
                }
                else
                {
                    ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("iconColor")));
                }
                MarkDirty();
                __mt_IconColor_var = ret;
                return ret;
            }
            [Export("setIconColor:", ArgumentSemantic.Assign)]
            set {
                var arg0 = value.GetHandle();
                if (IsDirectBinding)
                {
                    Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setIconColor:"), arg0);
                }
                else
                {
                    Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setIconColor:"), arg0);
                }
                MarkDirty();
                __mt_IconColor_var = value;
            }
        }

        /// <summary>
        /// Same integer round trip as DisplayMode: the native value is read as IntPtr, widened to
        /// long and cast to the enum, with no caching.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual TabIconPosition IconPosition {
            [Export("iconPosition", ArgumentSemantic.Assign)]
            get {
                TabIconPosition ret;
                if (IsDirectBinding)
                {
                    ret = (TabIconPosition)(long)Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("iconPosition"));
                }
                else
                {
                    ret = (TabIconPosition)(long)Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("iconPosition"));
                }
                return ret;
            }
            [Export("setIconPosition:", ArgumentSemantic.Assign)]
            set {
                if (IsDirectBinding)
                {
                    Messaging.void_objc_msgSend_IntPtr(Handle, Selector.GetHandle("setIconPosition:"), (IntPtr)(long)value);
                }
                else
                {
                    Messaging.void_objc_msgSendSuper_IntPtr(SuperHandle, Selector.GetHandle("setIconPosition:"), (IntPtr)(long)value);
                }
            }
        }

        /// <summary>
        /// The getter picks a messaging entry point by calling convention: under ARM64 the struct
        /// comes back through plain objc_msgSend, while every other case uses the _stret variant,
        /// which has the callee write the struct into memory the caller supplies.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual UIEdgeInsets Paddings {
            [Export("paddings", ArgumentSemantic.Assign)]
            get {
                UIEdgeInsets ret;
                if (IsDirectBinding)
                {
                    // The ARM64 test comes first because that convention does not use the _stret
                    // entry points for struct returns; the three remaining conditions all lead to
                    // the same _stret call.
                    if (Runtime.IsARM64CallingConvention)
                        ret = Messaging.UIEdgeInsets_objc_msgSend(Handle, Selector.GetHandle("paddings"));
                    else if (IntPtr.Size == 8)
                        ret = Messaging.UIEdgeInsets_objc_msgSend_stret(Handle, Selector.GetHandle("paddings"));
                    else if (Runtime.Arch == Arch.DEVICE)
                        ret = Messaging.UIEdgeInsets_objc_msgSend_stret(Handle, Selector.GetHandle("paddings"));
                    else
                        ret = Messaging.UIEdgeInsets_objc_msgSend_stret(Handle, Selector.GetHandle("paddings"));
                }
                else
                {
                    // Mirrors the direct branch, using the super variants addressed to
                    // SuperHandle.
                    if (Runtime.IsARM64CallingConvention)
                        ret = Messaging.UIEdgeInsets_objc_msgSendSuper(SuperHandle, Selector.GetHandle("paddings"));
                    else if (IntPtr.Size == 8)
                        ret = Messaging.UIEdgeInsets_objc_msgSendSuper_stret(SuperHandle, Selector.GetHandle("paddings"));
                    else if (Runtime.Arch == Arch.DEVICE)
                        ret = Messaging.UIEdgeInsets_objc_msgSendSuper_stret(SuperHandle, Selector.GetHandle("paddings"));
                    else
                        ret = Messaging.UIEdgeInsets_objc_msgSendSuper_stret(SuperHandle, Selector.GetHandle("paddings"));
                }
                return ret;
            }
            // The setter passes the struct by value with no calling-convention branch, since only
            // struct returns differ between the two families of entry points.
            [Export("setPaddings:", ArgumentSemantic.Assign)]
            set {
                if (IsDirectBinding)
                {
                    Messaging.void_objc_msgSend_UIEdgeInsets(Handle, Selector.GetHandle("setPaddings:"), value);
                }
                else
                {
                    Messaging.void_objc_msgSendSuper_UIEdgeInsets(SuperHandle, Selector.GetHandle("setPaddings:"), value);
                }
            }
        }

        /// <summary>
        /// Selected-state background color; wraps the native pointer, calls MarkDirty and caches
        /// the wrapper in its own private field on both read and write, like Font.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual UIColor SelectedBackgroundColor {
            [Export("selectedBackgroundColor", ArgumentSemantic.Assign)]
            get {
                UIColor ret;
                if (IsDirectBinding)
                {
                    ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("selectedBackgroundColor")));
                }
                else
                {
                    ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("selectedBackgroundColor")));
                }
                MarkDirty();
                __mt_SelectedBackgroundColor_var = ret;
                return ret;
            }
            [Export("setSelectedBackgroundColor:", ArgumentSemantic.Assign)]
            set {
                var arg0 = value.GetHandle();
                if (IsDirectBinding)
                {
                    Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setSelectedBackgroundColor:"), arg0);
                }
                else
                {
                    Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setSelectedBackgroundColor:"), arg0);
                }
                MarkDirty();
                __mt_SelectedBackgroundColor_var = value;
            }
        }

        /// <summary>
        /// Selected-state icon color, cached the same way as IconColor but in a separate field, so
        /// each color property holds its own reference independent of the others.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual UIColor SelectedIconColor {
            [Export("selectedIconColor", ArgumentSemantic.Assign)]
            get {
                UIColor ret;
                if (IsDirectBinding)
                {
                    ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("selectedIconColor")));
                }
                else
                {
                    ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("selectedIconColor")));
                }
                MarkDirty();
                __mt_SelectedIconColor_var = ret;
                return ret;
            }
            [Export("setSelectedIconColor:", ArgumentSemantic.Assign)]
            set {
                var arg0 = value.GetHandle();
                if (IsDirectBinding)
                {
                    Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setSelectedIconColor:"), arg0);
                }
                else
                {
                    Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setSelectedIconColor:"), arg0);
                }
                MarkDirty();
                __mt_SelectedIconColor_var = value;
            }
        }

        /// <summary>
        /// Tracked separately from TextColor; setting one never touches the other's cached field.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual UIColor SelectedTextColor {
            [Export("selectedTextColor", ArgumentSemantic.Assign)]
            get {
                UIColor ret;
                if (IsDirectBinding)
                {
                    ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("selectedTextColor")));
                }
                else
                {
                    ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("selectedTextColor")));
                }
                MarkDirty();
                __mt_SelectedTextColor_var = ret;
                return ret;
            }
            [Export("setSelectedTextColor:", ArgumentSemantic.Assign)]
            set {
                var arg0 = value.GetHandle();
                if (IsDirectBinding)
                {
                    Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setSelectedTextColor:"), arg0);
                }
                else
                {
                    Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setSelectedTextColor:"), arg0);
                }
                MarkDirty();
                __mt_SelectedTextColor_var = value;
            }
        }

        /// <summary>
        /// Double passed through unchanged, like CornerRadius, and not cached on the managed side,
        /// so each read is a fresh native call.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual double Spacing {
            [Export("spacing")]
            get {
                if (IsDirectBinding)
                {
                    return Messaging.Double_objc_msgSend(Handle, Selector.GetHandle("spacing"));
                }
                else
                {
                    return Messaging.Double_objc_msgSendSuper(SuperHandle, Selector.GetHandle("spacing"));
                }
            }
            [Export("setSpacing:")]
            set {
                if (IsDirectBinding)
                {
                    Messaging.void_objc_msgSend_Double(Handle, Selector.GetHandle("setSpacing:"), value);
                }
                else
                {
                    Messaging.void_objc_msgSendSuper_Double(SuperHandle, Selector.GetHandle("setSpacing:"), value);
                }
            }
        }

        /// <summary>
        /// Reading replaces the cached field with the wrapper for the current native pointer, which
        /// can differ from the one last assigned here if the native side changed the value in
        /// between.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual UIColor TextColor {
            [Export("textColor", ArgumentSemantic.Assign)]
            get {
                UIColor ret;
                if (IsDirectBinding)
                {
                    ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("textColor")));
                }
                else
                {
                    ret = Runtime.GetNSObject<UIColor>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("textColor")));
                }
                MarkDirty();
                __mt_TextColor_var = ret;
                return ret;
            }
            [Export("setTextColor:", ArgumentSemantic.Assign)]
            set {
                var arg0 = value.GetHandle();
                if (IsDirectBinding)
                {
                    Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setTextColor:"), arg0);
                }
                else
                {
                    Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setTextColor:"), arg0);
                }
                MarkDirty();
                __mt_TextColor_var = value;
            }
        }

        /// <summary>
        /// Unlike HeightInfo, width settings are cached: the wrapper for the native size object is
        /// stored after every get and set, so it stays reachable from this instance until Dispose
        /// clears it.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual DXTabItemSizeSettings WidthInfo {
            [Export("widthInfo", ArgumentSemantic.Assign)]
            get {
                DXTabItemSizeSettings ret;
                if (IsDirectBinding)
                {
                    ret = Runtime.GetNSObject<DXTabItemSizeSettings>(Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("widthInfo")));
                }
                else
                {
                    ret = Runtime.GetNSObject<DXTabItemSizeSettings>(Messaging.NativeHandle_objc_msgSendSuper(SuperHandle, Selector.GetHandle("widthInfo")));
                }
                MarkDirty();
                __mt_WidthInfo_var = ret;
                return ret;
            }
            [Export("setWidthInfo:", ArgumentSemantic.Assign)]
            set {
                var arg0 = value.GetHandle();
                if (IsDirectBinding)
                {
                    Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setWidthInfo:"), arg0);
                }
                else
                {
                    Messaging.void_objc_msgSendSuper_NativeHandle(SuperHandle, Selector.GetHandle("setWidthInfo:"), arg0);
                }
                MarkDirty();
                __mt_WidthInfo_var = value;
            }
        }

        /// <summary>
        /// Resolved once by class name when the type is first initialized; every ClassHandle call
        /// returns this same value.
        /// </summary>
        [ObjCRuntime.BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle("DXTabItemDisplaySettings");

        /// <summary>
        /// Base disposal runs first, so the cached wrappers are only considered after the native
        /// object has been dealt with.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The cached fields are cleared only when disposal left the handle at zero, letting
            // the garbage collector reclaim the wrappers; if the handle is still set, the
            // references are kept.
            if (Handle == IntPtr.Zero)
            {
                __mt_Font_var = null;
                __mt_IconColor_var = null;
                __mt_SelectedBackgroundColor_var = null;
                __mt_SelectedIconColor_var = null;
                __mt_SelectedTextColor_var = null;
                __mt_TextColor_var = null;
                __mt_WidthInfo_var = null;
            }
        }

        /// <summary>
        /// Only assigned and cleared, never read, so it serves solely to keep the last Font wrapper
        /// referenced; typed as object because nothing calls members through it.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        private object __mt_Font_var;

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        private object __mt_IconColor_var;

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        private object __mt_SelectedBackgroundColor_var;

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        private object __mt_SelectedIconColor_var;

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        private object __mt_SelectedTextColor_var;

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        private object __mt_TextColor_var;

        /// <summary>
        /// Among the two size properties only WidthInfo has such a field; HeightInfo keeps none.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        private object __mt_WidthInfo_var;

        /// <summary>
        /// Tells the runtime which native class this wrapper represents, using the handle resolved
        /// once in class_ptr.
        /// </summary>
        public override NativeHandle ClassHandle { get { return class_ptr; } }
    }
}
