/*
 * Binds the Objective-C classes of a tab control to .NET: a delegate protocol, a tab item view,
 * and a data object for a tab item. Extension methods send the protocol's messages to any native
 * object that implements the delegate interface. The wrapper class lets the runtime present a bare
 * native handle as that interface. The delegate base class is meant to be subclassed and its
 * exported methods overridden. DXTabItem and DXTabItemData decide, per instance, whether to
 * message the object itself or its native superclass, depending on whether the managed type comes
 * from this binding assembly or from a subclass elsewhere. DXTabItemData also keeps managed
 * references to the objects it passes to assign-semantics native properties.
 */
using Foundation;
using ObjCRuntime;
using System;
using System.ComponentModel;
using UIKit;
using CoreFoundation;

namespace DevExpress.iOS.Navigation {
    /// <summary>
    /// Callers can invoke the protocol's methods on any IDXTabControlUIViewDelegate, including a
    /// wrapped native object, because the message is sent straight to its Handle rather than
    /// through a virtual managed call.
    /// </summary>
    public static class DXTabControlUIViewDelegate_Extensions {
        [BindingImpl (BindingImplOptions.Optimizable)]
        public static unsafe void DidSelectedIndexChanged (this IDXTabControlUIViewDelegate This, DXTabControlUIView tabView, int oldIndex, int newIndex)
        {
            // GetNonNullHandle throws ArgumentNullException naming "tabView" when the view is
            // null, so the native method never receives a nil view from this path.
            NativeHandle arg0 = tabView.GetNonNullHandle ("tabView");
            // The selector text has to match the native method name exactly, including the three
            // colons that correspond to the three arguments; a mismatch would send a message the
            // native object does not recognise.
            ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle_int_int (This.Handle, Selector.GetHandle ("didSelectedIndexChanged:oldIndex:newIndex:"), arg0, oldIndex, newIndex);
        }

        [BindingImpl (BindingImplOptions.Optimizable)]
        public static unsafe bool DidTappedTab (this IDXTabControlUIViewDelegate This, DXTabControlUIView tabView, int index)
        {
            // As in DidSelectedIndexChanged, a null tabView is rejected before any message is
            // sent.
            NativeHandle arg0 = tabView.GetNonNullHandle ("tabView");
            // The native BOOL comes back as a byte, and any nonzero value is treated as true, so
            // both 1 and 255 map to true.
            return ApiDefinitions.Messaging.bool_objc_msgSend_NativeHandle_int (This.Handle, Selector.GetHandle ("didTappedTab:index:"), arg0, index) != 0;
        }
    }

    /// <summary>
    /// The runtime uses this class when a native object that conforms to the protocol must be
    /// surfaced as IDXTabControlUIViewDelegate but has no managed peer; the handle and the
    /// ownership flag go unchanged to BaseWrapper.
    /// </summary>
    internal sealed class DXTabControlUIViewDelegateWrapper : BaseWrapper, IDXTabControlUIViewDelegate {
        /// <summary>
        /// Conditional preservation keeps this constructor through linking whenever the type itself
        /// is kept, because the runtime reaches it only by reflection.
        /// </summary>
        [Preserve (Conditional = true)]
        public DXTabControlUIViewDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns)
        {
        }
    }

    /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='ApiDefinitions__DevExpress_iOS_Navigation_DXTabControlUIViewDelegate']/class/*" />
    [ModelAttribute]
    [Protocol]
    [Register("ApiDefinitions__DevExpress_iOS_Navigation_DXTabControlUIViewDelegate", false)]
    public class DXTabControlUIViewDelegate : NSObject, IDXTabControlUIViewDelegate {
        /// <summary>
        /// Because this is a model class, IsDirectBinding stays false and init is sent to the
        /// superclass; a managed subclass is registered as its own native class, and the exported
        /// methods it overrides are what the tab view calls.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("init")]
        [BindingImpl (BindingImplOptions.Optimizable)]
        public DXTabControlUIViewDelegate () : base (NSObjectFlag.Empty)
        {
            // This must be set before InitializeHandle so that any message sent during
            // initialisation already takes the superclass path.
            IsDirectBinding = false;
            InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
        }

        [BindingImpl (BindingImplOptions.Optimizable)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected DXTabControlUIViewDelegate (NSObjectFlag t) : base (t)
        {
            // A subclass that uses this constructor is responsible for creating and initialising
            // the native object itself.
            IsDirectBinding = false;
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [BindingImpl (BindingImplOptions.Optimizable)]
        protected internal DXTabControlUIViewDelegate (NativeHandle handle) : base (handle)
        {
            // Wraps a native object that already exists; no init message is sent.
            IsDirectBinding = false;
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='ApiDefinitions__DevExpress_iOS_Navigation_DXTabControlUIViewDelegate']/method[@name='didSelectedIndexChanged:oldIndex:newIndex:']/*" />
        [Export ("didSelectedIndexChanged:oldIndex:newIndex:")]
        [BindingImpl (BindingImplOptions.Optimizable)]
        public virtual void DidSelectedIndexChanged (DXTabControlUIView tabView, int oldIndex, int newIndex)
        {
            // Both exported methods throw if reached, so a subclass should override only the
            // callbacks it handles and never call base from them.
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='ApiDefinitions__DevExpress_iOS_Navigation_DXTabControlUIViewDelegate']/method[@name='didTappedTab:index:']/*" />
        [Export ("didTappedTab:index:")]
        [BindingImpl (BindingImplOptions.Optimizable)]
        public virtual bool DidTappedTab (DXTabControlUIView tabView, int index)
        {
            // The bool that an override returns is passed back to the native tab view as the
            // answer to didTappedTab:index:.
            throw new You_Should_Not_Call_base_In_This_Method ();
        }
    }

    /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/class/*" />
    [Register ("DXTabItem", true)]
    public class DXTabItem : UIView {
        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/field[@name='class_ptr']/*" />
        [BindingImpl (BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle ("DXTabItem");

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/property[@name='ClassHandle']/*" />
        public override NativeHandle ClassHandle => class_ptr;

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/constructor[@name='init']/*" />
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("init")]
        [BindingImpl (BindingImplOptions.Optimizable)]
        public unsafe DXTabItem () : base (NSObjectFlag.Empty)
        {
            // IsDirectBinding is true only when the runtime type is declared in this binding
            // assembly. For a user subclass such as MyTab : DXTabItem in another assembly it is
            // false, and messages go through SuperHandle to DXTabItem's native implementation.
            // That avoids re-entering the subclass's own exported overrides.
            IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
            if (IsDirectBinding) {
                // For the bound type itself the object answers init directly.
                InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
            } else {
                // For a subclass, objc_msgSendSuper runs the native DXTabItem init on the subclass
                // instance.
                InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
            }
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/constructor[@name='initWithCoder:']/*" />
        [Export ("initWithCoder:")]
        [DesignatedInitializer]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [BindingImpl (BindingImplOptions.Optimizable)]
        public unsafe DXTabItem (NSCoder coder) : base (NSObjectFlag.Empty)
        {
            // This designated initializer is used when UIKit restores the view from an archive
            // such as a nib or storyboard; the coder's handle is passed through unchanged.
            IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
            } else {
                InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
            }
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/constructor[@name='NSObjectFlag']/*" />
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [BindingImpl (BindingImplOptions.Optimizable)]
        protected DXTabItem (NSObjectFlag t) : base (t)
        {
            // The NSObjectFlag constructor creates no native object, so a derived constructor must
            // call InitializeHandle; only the dispatch mode is decided here.
            IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/constructor[@name='NativeHandle']/*" />
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [BindingImpl (BindingImplOptions.Optimizable)]
        protected internal DXTabItem (NativeHandle handle) : base (handle)
        {
            // Wraps an existing native DXTabItem; the dispatch mode is recomputed because the
            // managed type may be a subclass.
            IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/property[@name='ActualSettings']/*" />
        [BindingImpl (BindingImplOptions.Optimizable)]
        public virtual DXTabItemDisplaySettings ActualSettings {
            [Export ("actualSettings")]
            get {
                DXTabItemDisplaySettings ret;
                if (IsDirectBinding) {
                    // GetNSObject returns the existing managed peer for the handle, or creates one
                    // if there is none, and yields null when the native getter returns nil.
                    ret = Runtime.GetNSObject<DXTabItemDisplaySettings> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("actualSettings")));
                } else {
                    ret = Runtime.GetNSObject<DXTabItemDisplaySettings> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("actualSettings")));
                }
                return ret;
            }
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/property[@name='Settings']/*" />
        [BindingImpl (BindingImplOptions.Optimizable)]
        public virtual DXTabItemDisplaySettings Settings {
            [Export ("settings")]
            get {
                DXTabItemDisplaySettings ret;
                if (IsDirectBinding) {
                    // Reads through the same direct or super dispatch as ActualSettings but uses
                    // the separate "settings" selector, so the two properties can return different
                    // objects.
                    ret = Runtime.GetNSObject<DXTabItemDisplaySettings> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("settings")));
                } else {
                    ret = Runtime.GetNSObject<DXTabItemDisplaySettings> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("settings")));
                }
                return ret;
            }
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/property[@name='Appearance']/*" />
        public static DXTabItem.DXTabItemAppearance Appearance => new DXTabItem.DXTabItemAppearance (ApiDefinitions.Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("appearance")));
    
        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/method[@name='GetAppearance<T>']/*" />
        public static DXTabItem.DXTabItemAppearance GetAppearance<T> () where T : DXTabItem
        {
            // Looks up the native class registered for T, so the returned proxy styles only
            // instances of that subclass and not every DXTabItem.
            return new DXTabItem.DXTabItemAppearance (ApiDefinitions.Messaging.IntPtr_objc_msgSend (Class.GetHandle (typeof (T)), Selector.GetHandle ("appearance")));
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/method[@name='AppearanceWhenContainedIn:']/*" />
        public static DXTabItem.DXTabItemAppearance AppearanceWhenContainedIn (params Type[] containers)
        {
            // Appearance values set through this proxy apply only to tab items nested inside views
            // of the given container types.
            return new DXTabItem.DXTabItemAppearance (UIAppearance.GetAppearance (class_ptr, containers));
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/method[@name='GetAppearance:']/*" />
        public static DXTabItem.DXTabItemAppearance GetAppearance (UITraitCollection traits)
        {
            // The proxy's values apply only in environments whose traits match the given
            // collection.
            return new DXTabItem.DXTabItemAppearance (UIAppearance.GetAppearance (class_ptr, traits));
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/method[@name='GetAppearance:containers:']/*" />
        public static DXTabItem.DXTabItemAppearance GetAppearance (UITraitCollection traits, params Type[] containers)
        {
            // Combines both filters: a value applies only when the traits match and the item sits
            // inside the listed containers.
            return new DXTabItem.DXTabItemAppearance (UIAppearance.GetAppearance (class_ptr, traits, containers));
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/method[@name='GetAppearance<T>:']/*" />
        public static DXTabItem.DXTabItemAppearance GetAppearance<T> (UITraitCollection traits) where T : DXTabItem
        {
            // Same trait filtering as GetAppearance(traits), but narrowed to the native class of
            // T.
            return new DXTabItem.DXTabItemAppearance (UIAppearance.GetAppearance (Class.GetHandle (typeof (T)), traits));
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/method[@name='GetAppearance<T>:containers:']/*" />
        public static DXTabItem.DXTabItemAppearance GetAppearance<T> (UITraitCollection traits, params Type[] containers) where T : DXTabItem
        {
            // Trait and container filtering applied to the native class of T.
            return new DXTabItem.DXTabItemAppearance (UIAppearance.GetAppearance (Class.GetHandle (typeof (T)), traits, containers));
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/class/*" />
        public class DXTabItemAppearance : UIView.UIViewAppearance {
            /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItem']/constructor[@name='IntPtr']/*" />
            protected internal DXTabItemAppearance (IntPtr handle) : base (handle)
            {
            }
        }
    }

    /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItemData']/class/*" />
    [Register ("DXTabItemData", true)]
    public class DXTabItemData : NSObject {
        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/field[@name='class_ptr']/*" />
        [BindingImpl (BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle ("DXTabItemData");

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItemData']/property[@name='ClassHandle']/*" />
        public override NativeHandle ClassHandle => class_ptr;

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItemData']/constructor[@name='init']/*" />
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("init")]
        [BindingImpl (BindingImplOptions.Optimizable)]
        public unsafe DXTabItemData () : base (NSObjectFlag.Empty)
        {
            // Same dispatch rule as DXTabItem: a direct send for types in this assembly, a send to
            // the superclass for subclasses declared elsewhere.
            IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
            } else {
                InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
            }
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItemData']/constructor[@name='NSObjectFlag']/*" />
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [BindingImpl (BindingImplOptions.Optimizable)]
        protected DXTabItemData (NSObjectFlag t) : base (t)
        {
            // Creates no native object; a derived constructor must initialise the handle itself.
            IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItemData']/constructor[@name='NativeHandle']/*" />
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [BindingImpl (BindingImplOptions.Optimizable)]
        protected internal DXTabItemData (NativeHandle handle) : base (handle)
        {
            // Wraps an existing native DXTabItemData without sending init.
            IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
        }

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItemData']/property[@name='CustomView']/*" />
        [BindingImpl (BindingImplOptions.Optimizable)]
        public virtual UIView CustomView {
            // With assign semantics the native object does not retain the view, so the managed
            // side stores its own reference in __mt_CustomView_var.
            [Export ("customView", ArgumentSemantic.Assign)]
            get {
                UIView ret;
                if (IsDirectBinding) {
                    ret = Runtime.GetNSObject<UIView> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("customView")));
                } else {
                    ret = Runtime.GetNSObject<UIView> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("customView")));
                }
                MarkDirty ();
                // Caching the fetched view keeps its managed peer referenced for as long as this
                // data object holds it.
                __mt_CustomView_var = ret;
                return ret;
            }
            [Export ("setCustomView:", ArgumentSemantic.Assign)]
            set {
                // Unlike the Icon setter, this rejects null with ArgumentNullException, so
                // CustomView cannot be cleared through this setter.
                NativeHandle arg0 = value.GetNonNullHandle (nameof (value));
                if (IsDirectBinding) {
                    ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setCustomView:"), arg0);
                } else {
                    ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setCustomView:"), arg0);
                }
                MarkDirty ();
                // The field is the only managed reference that ties the assigned view's lifetime
                // to this object, because the native property does not retain it.
                __mt_CustomView_var = value;
            }
        }
        /// <summary>
        /// Holds the last CustomView read or written; it is cleared in Dispose once the native
        /// handle is gone.
        /// </summary>
        [BindingImpl (BindingImplOptions.Optimizable)]
        object __mt_CustomView_var;

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItemData']/property[@name='Icon']/*" />
        [BindingImpl (BindingImplOptions.Optimizable)]
        public virtual UIImage Icon {
            // Follows the same assign-and-cache pattern as CustomView, with the reference kept in
            // __mt_Icon_var.
            [Export ("icon", ArgumentSemantic.Assign)]
            get {
                UIImage ret;
                if (IsDirectBinding) {
                    ret = Runtime.GetNSObject<UIImage> (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("icon")));
                } else {
                    ret = Runtime.GetNSObject<UIImage> (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("icon")));
                }
                MarkDirty ();
                __mt_Icon_var = ret;
                return ret;
            }
            [Export ("setIcon:", ArgumentSemantic.Assign)]
            set {
                // GetHandle yields a nil handle for a null image, so assigning null clears the
                // native icon instead of throwing.
                NativeHandle arg0 = value.GetHandle ();
                if (IsDirectBinding) {
                    ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setIcon:"), arg0);
                } else {
                    ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setIcon:"), arg0);
                }
                MarkDirty ();
                // Storing null here also drops the managed reference to the previous image.
                __mt_Icon_var = value;
            }
        }
        /// <summary>
        /// Holds the last Icon read or written, which keeps the image referenced while the native
        /// side holds it without retaining it.
        /// </summary>
        [BindingImpl (BindingImplOptions.Optimizable)]
        object __mt_Icon_var;

        /// <include file="../CYLEREL-NavFramework/iOS_Binding/Api.xml" path="/metadata/register[@name='DXTabItemData']/property[@name='Title']/*" />
        [BindingImpl (BindingImplOptions.Optimizable)]
        public virtual string Title {
            [Export ("title")]
            get {
                if (IsDirectBinding) {
                    // CFString.FromHandle converts the returned native string to a managed string
                    // and yields null for nil.
                    return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("title")));
                } else {
                    return CFString.FromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("title")));
                }
            }
            [Export ("setTitle:")]
            set {
                // A null title is rejected before any native string is created, so an empty title
                // must be passed as an empty string.
                if (value is null)
                    throw new ArgumentNullException ("value");
                // CreateNative allocates a native string that this method owns; it stays valid
                // only until it is released after the message send.
                NativeHandle arg0 = CFString.CreateNative (value);
                if (IsDirectBinding) {
                    ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setTitle:"), arg0);
                } else {
                    ApiDefinitions.Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setTitle:"), arg0);
                }
                // Releases the temporary native string; the native setter must copy or retain it
                // if it keeps the value, and skipping the release would leak one string per
                // assignment.
                CFString.ReleaseNative (arg0);
            }
        }

        /// <summary>
        /// Runs the base disposal first, then clears the cached references only once the native
        /// handle is gone.
        /// </summary>
        [BindingImpl (BindingImplOptions.Optimizable)]
        protected override void Dispose (bool disposing)
        {
            base.Dispose (disposing);
            // After disposal has released the native object, the cached view and image are dropped
            // so they can be collected; if the handle is still set, the caches stay untouched.
            if (Handle == IntPtr.Zero) {
                __mt_CustomView_var = default;
                __mt_Icon_var = default;
            }
        }
    }
}
