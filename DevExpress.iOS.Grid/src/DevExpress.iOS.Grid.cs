/*
 * Wraps four native Objective-C grid classes for group rows so that managed code can create them
 * and send them messages: a group row info object, a content-view provider, a row view provider
 * and a summary view provider. The info object is a constructor argument of the content, summary
 * and row view providers, so it must exist before any of them. The row view provider is in turn
 * built around a content-view provider. On the managed side each class keeps only its native
 * handle, a static class handle and the inherited dispatch flag. Every method and getter sends one
 * Objective-C message with its arguments and converts the reply. The two classes that implement
 * the reusable-view interface expose the same request, update and store-as-free messages, keyed by
 * a visible row index.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Grid;

/// <summary>
/// The true argument marks this type as a wrapper of an existing native class with the given name,
/// so the runtime binds to that class instead of registering a new Objective-C class; the name must
/// match the native one exactly.
/// </summary>
[Register("MivaFenGroupRowContentViewProvider", true)]
public class MivaFenGroupRowContentViewProvider : NSObject, IDXGridReusableViewProvider, INativeObject, IDisposable
{
    /// <summary>
    /// Returns the handle looked up once in class_ptr; it must refer to the same native class named
    /// in the Register attribute.
    /// </summary>
    public override NativeHandle ClassHandle => class_ptr;

    /// <summary>
    /// Creates a fresh native instance through the plain init selector. Passing NSObjectFlag.Empty
    /// to the base leaves native initialization to this constructor, which stores the init result
    /// through InitializeHandle.
    /// </summary>
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Export("init")]
    public MivaFenGroupRowContentViewProvider()
        : base(NSObjectFlag.Empty)
    {
        // True only when the runtime type is declared in the same assembly as the messaging
        // helpers, that is, for these wrappers themselves and not for a subclass from another
        // assembly; every method below branches on it.
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        if (IsDirectBinding)
        {
            // Direct path: sends init to the object's own handle. The selector name is passed
            // along so that a failed native init can be reported by name.
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(base.Handle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
        }
        else
        {
            // A subclass from another assembly is registered as its own Objective-C class, so
            // objc_msgSendSuper on SuperHandle runs the wrapped native implementation; a plain
            // send could reach the subclass's managed override, which would call back into this
            // method and recurse.
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
        }
    }

    /// <summary>
    /// Leaves native initialization entirely to a derived constructor and sets only the dispatch
    /// flag, so such a subclass must initialize the handle itself before any message is sent.
    /// </summary>
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected MivaFenGroupRowContentViewProvider(NSObjectFlag t)
        : base(t)
    {
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
    }

    /// <summary>
    /// Wraps a native instance that already exists, such as one the runtime turns into a managed
    /// object; no init message is sent and only the dispatch flag is computed.
    /// </summary>
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected internal MivaFenGroupRowContentViewProvider(NativeHandle handle)
        : base(handle)
    {
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
    }

    /// <summary>
    /// Builds the native object from four collaborators at once. Only the row info is typed
    /// narrowly; the data, value and summary providers are typed NSObject, so any native-backed
    /// object passes the managed type check.
    /// </summary>
    [Export("initWithDataProvider:andGroupRowViewInfo:andGroupValueViewProvider:andGroupSummaryViewProvider:")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public MivaFenGroupRowContentViewProvider(NSObject dataProvider, MivaFenGroupRowViewInfo groupRowViewInfo, NSObject groupValueViewProvider, NSObject groupSummaryViewProvider)
        : base(NSObjectFlag.Empty)
    {
        // All four handles are taken before any native message. GetNonNullHandle throws
        // ArgumentNullException carrying the given parameter name, so a null
        // groupValueViewProvider, for example, fails here and init is never sent.
        nint intPtr = dataProvider.GetNonNullHandle("dataProvider");
        nint intPtr2 = groupRowViewInfo.GetNonNullHandle("groupRowViewInfo");
        nint intPtr3 = groupValueViewProvider.GetNonNullHandle("groupValueViewProvider");
        nint intPtr4 = groupSummaryViewProvider.GetNonNullHandle("groupSummaryViewProvider");
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        if (IsDirectBinding)
        {
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle(base.Handle, global::ObjCRuntime.Selector.GetHandle("initWithDataProvider:andGroupRowViewInfo:andGroupValueViewProvider:andGroupSummaryViewProvider:"), intPtr, intPtr2, intPtr3, intPtr4), "initWithDataProvider:andGroupRowViewInfo:andGroupValueViewProvider:andGroupSummaryViewProvider:");
        }
        else
        {
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("initWithDataProvider:andGroupRowViewInfo:andGroupValueViewProvider:andGroupSummaryViewProvider:"), intPtr, intPtr2, intPtr3, intPtr4), "initWithDataProvider:andGroupRowViewInfo:andGroupValueViewProvider:andGroupSummaryViewProvider:");
        }
    }

    /// <summary>
    /// Returns the view for one visible row index. GetNSObject gives back the existing managed
    /// wrapper for that handle if there is one, and null when the native reply is nil, so callers
    /// must handle a null view.
    /// </summary>
    [Export("requestViewByIndex:")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual UIView RequestViewByIndex(int visibleIndex)
    {
        if (IsDirectBinding)
        {
            // The explicit nint cast selects the raw-pointer overload of GetNSObject; the index is
            // passed unchanged as a 32-bit int.
            return global::ObjCRuntime.Runtime.GetNSObject<UIView>((nint)global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_int(base.Handle, global::ObjCRuntime.Selector.GetHandle("requestViewByIndex:"), visibleIndex));
        }

        return global::ObjCRuntime.Runtime.GetNSObject<UIView>((nint)global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_int(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("requestViewByIndex:"), visibleIndex));
    }

    /// <summary>
    /// The view must be non-null, and force travels as a one-byte BOOL.
    /// </summary>
    [Export("storeAsFree:isForce:")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual void StoreAsFree(UIView view, bool force)
    {
        nint intPtr = view.GetNonNullHandle("view");
        if (IsDirectBinding)
        {
            // A C# bool is not passed directly: true becomes byte 1 and false becomes byte 0,
            // which is the form this messaging helper declares.
            global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_bool(base.Handle, global::ObjCRuntime.Selector.GetHandle("storeAsFree:isForce:"), intPtr, force ? (byte)1 : (byte)0);
        }
        else
        {
            global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_bool(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("storeAsFree:isForce:"), intPtr, force ? (byte)1 : (byte)0);
        }
    }

    [Export("updateAppearanceOnUpdateView")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual bool UpdateAppearanceOnUpdateView()
    {
        if (IsDirectBinding)
        {
            // The native BOOL comes back as a byte and any nonzero value maps to true, so a reply
            // of 1 or 2 reads as true and only 0 reads as false.
            return global::ApiDefinition.Messaging.bool_objc_msgSend(base.Handle, global::ObjCRuntime.Selector.GetHandle("updateAppearanceOnUpdateView")) != 0;
        }

        return global::ApiDefinition.Messaging.bool_objc_msgSendSuper(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("updateAppearanceOnUpdateView")) != 0;
    }

    /// <summary>
    /// The two UpdateView overloads differ only in the type of the second parameter, and C#
    /// overload resolution picks the selector: UpdateView(view, 3) sends updateView:withIndex: with
    /// 3, while UpdateView(view, true) sends updateView:isFocused:. Check argument types when
    /// editing call sites.
    /// </summary>
    [Export("updateView:withIndex:")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual void UpdateView(UIView view, int visibleIndex)
    {
        // Unlike the focus overload, this one rejects a null view with ArgumentNullException
        // before any message is sent.
        nint intPtr = view.GetNonNullHandle("view");
        if (IsDirectBinding)
        {
            global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int(base.Handle, global::ObjCRuntime.Selector.GetHandle("updateView:withIndex:"), intPtr, visibleIndex);
        }
        else
        {
            global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_int(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("updateView:withIndex:"), intPtr, visibleIndex);
        }
    }

    [Export("updateView:isFocused:")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual void UpdateView(UIView view, bool isFocused)
    {
        // GetHandle yields a zero handle for a null view instead of throwing, so this overload
        // sends nil to the native side when view is null.
        nint handle = view.GetHandle();
        if (IsDirectBinding)
        {
            global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_bool(base.Handle, global::ObjCRuntime.Selector.GetHandle("updateView:isFocused:"), handle, isFocused ? (byte)1 : (byte)0);
        }
        else
        {
            global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_bool(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("updateView:isFocused:"), handle, isFocused ? (byte)1 : (byte)0);
        }
    }

    [Export("updateViewInfo:")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual void UpdateViewInfo(MivaFenViewInfoBase viewInfo)
    {
        // Takes any MivaFenViewInfoBase, not only MivaFenGroupRowViewInfo, and rejects null before
        // the native call.
        nint intPtr = viewInfo.GetNonNullHandle("viewInfo");
        if (IsDirectBinding)
        {
            global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(base.Handle, global::ObjCRuntime.Selector.GetHandle("updateViewInfo:"), intPtr);
        }
        else
        {
            global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("updateViewInfo:"), intPtr);
        }
    }

    /// <summary>
    /// Has no managed setter; in this class the only managed input for this object is the
    /// four-argument constructor. A nil reply becomes null, and the NSObject result must be cast by
    /// callers to the provider type they expect.
    /// </summary>
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual NSObject GroupSummaryViewProvider
    {
        [Export("groupSummaryViewProvider")]
        get
        {
            if (IsDirectBinding)
            {
                return global::ObjCRuntime.Runtime.GetNSObject(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(base.Handle, global::ObjCRuntime.Selector.GetHandle("groupSummaryViewProvider")));
            }

            return global::ObjCRuntime.Runtime.GetNSObject(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("groupSummaryViewProvider")));
        }
    }

    /// <summary>
    /// Same shape as the summary getter: a fresh message on each read, null for nil, and an
    /// NSObject result that needs a cast.
    /// </summary>
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual NSObject GroupValueViewProvider
    {
        [Export("groupValueViewProvider")]
        get
        {
            if (IsDirectBinding)
            {
                return global::ObjCRuntime.Runtime.GetNSObject(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(base.Handle, global::ObjCRuntime.Selector.GetHandle("groupValueViewProvider")));
            }

            return global::ObjCRuntime.Runtime.GetNSObject(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("groupValueViewProvider")));
        }
    }

    /// <summary>
    /// Nothing is cached, so every read sends a new message; the byte reply is converted with != 0,
    /// like the other BOOL results.
    /// </summary>
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual bool ShouldContainerApplyEdgeInsets
    {
        [Export("shouldContainerApplyEdgeInsets")]
        get
        {
            if (IsDirectBinding)
            {
                return global::ApiDefinition.Messaging.bool_objc_msgSend(base.Handle, global::ObjCRuntime.Selector.GetHandle("shouldContainerApplyEdgeInsets")) != 0;
            }

            return global::ApiDefinition.Messaging.bool_objc_msgSendSuper(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("shouldContainerApplyEdgeInsets")) != 0;
        }
    }

    /// <summary>
    /// Resolved by name once, when the type is first initialized, and then reused by ClassHandle;
    /// the string must equal the Register name.
    /// </summary>
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    private static readonly NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle("MivaFenGroupRowContentViewProvider");
}

/// <summary>
/// Declares no members beyond its constructors and class handle; all behavior comes from
/// MivaFenRowViewInfoBase and the native class. The provider constructors take instances of this
/// type as their groupRowViewInfo argument.
/// </summary>
[Register("MivaFenGroupRowViewInfo", true)]
public class MivaFenGroupRowViewInfo : MivaFenRowViewInfoBase
{
    public override NativeHandle ClassHandle => class_ptr;

    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Export("init")]
    public MivaFenGroupRowViewInfo()
        : base(NSObjectFlag.Empty)
    {
        // Same dispatch rule as the other wrappers: a subclass from another assembly goes through
        // SuperHandle, so this class's native init runs.
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        if (IsDirectBinding)
        {
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(base.Handle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
        }
        else
        {
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
        }
    }

    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected MivaFenGroupRowViewInfo(NSObjectFlag t)
        : base(t)
    {
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
    }

    /// <summary>
    /// Wraps an already existing native group row info object; only the dispatch flag is set.
    /// </summary>
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected internal MivaFenGroupRowViewInfo(NativeHandle handle)
        : base(handle)
    {
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
    }

    /// <summary>
    /// Must match the Register name above, because it is resolved by that name once and reused for
    /// every instance.
    /// </summary>
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    private static readonly NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle("MivaFenGroupRowViewInfo");
}

/// <summary>
/// Wraps a native row view provider built around a content-view provider and a group row info
/// object. Unlike the other two providers, it does not implement the reusable-view interface, so it
/// has no request, update or store members.
/// </summary>
[Register("MivaFenGroupRowViewProvider", true)]
public class MivaFenGroupRowViewProvider : NSObject
{
    public override NativeHandle ClassHandle => class_ptr;

    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Export("init")]
    public MivaFenGroupRowViewProvider()
        : base(NSObjectFlag.Empty)
    {
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        if (IsDirectBinding)
        {
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(base.Handle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
        }
        else
        {
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
        }
    }

    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected MivaFenGroupRowViewProvider(NSObjectFlag t)
        : base(t)
    {
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
    }

    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected internal MivaFenGroupRowViewProvider(NativeHandle handle)
        : base(handle)
    {
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
    }

    /// <summary>
    /// contentViewProvider is typed NSObject, so a MivaFenGroupRowContentViewProvider fits, but so
    /// does any other native-backed object.
    /// </summary>
    [Export("initWithContentViewProvider:andGroupRowViewInfo:")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public MivaFenGroupRowViewProvider(NSObject contentViewProvider, MivaFenGroupRowViewInfo groupRowViewInfo)
        : base(NSObjectFlag.Empty)
    {
        // Both handles are fetched before the flag is computed or init is sent, so a null argument
        // throws ArgumentNullException naming that parameter, and no native init happens.
        nint intPtr = contentViewProvider.GetNonNullHandle("contentViewProvider");
        nint intPtr2 = groupRowViewInfo.GetNonNullHandle("groupRowViewInfo");
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        if (IsDirectBinding)
        {
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle(base.Handle, global::ObjCRuntime.Selector.GetHandle("initWithContentViewProvider:andGroupRowViewInfo:"), intPtr, intPtr2), "initWithContentViewProvider:andGroupRowViewInfo:");
        }
        else
        {
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("initWithContentViewProvider:andGroupRowViewInfo:"), intPtr, intPtr2), "initWithContentViewProvider:andGroupRowViewInfo:");
        }
    }

    /// <summary>
    /// Has no managed setter, so the constructor argument is the only managed input for it here; a
    /// nil reply becomes null and the NSObject result needs a cast.
    /// </summary>
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual NSObject ContentViewProvider
    {
        [Export("contentViewProvider")]
        get
        {
            if (IsDirectBinding)
            {
                return global::ObjCRuntime.Runtime.GetNSObject(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(base.Handle, global::ObjCRuntime.Selector.GetHandle("contentViewProvider")));
            }

            return global::ObjCRuntime.Runtime.GetNSObject(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("contentViewProvider")));
        }
    }

    /// <summary>
    /// Resolved once by name and returned by ClassHandle; it must stay equal to the Register name.
    /// </summary>
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    private static readonly NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle("MivaFenGroupRowViewProvider");
}

/// <summary>
/// This mirrors MivaFenGroupRowContentViewProvider with the same reusable-view exports. A change to
/// one export's name or signature must be made in both classes.
/// </summary>
[Register("MivaFenGroupSummaryViewProvider", true)]
public class MivaFenGroupSummaryViewProvider : NSObject, IDXGridReusableViewProvider, INativeObject, IDisposable
{
    /// <summary>
    /// Must refer to the same native class as the Register name, for the same reason as in the
    /// content provider.
    /// </summary>
    public override NativeHandle ClassHandle => class_ptr;

    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Export("init")]
    public MivaFenGroupSummaryViewProvider()
        : base(NSObjectFlag.Empty)
    {
        // Picks the dispatch path used by every exported member below.
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        if (IsDirectBinding)
        {
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(base.Handle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
        }
        else
        {
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
        }
    }

    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected MivaFenGroupSummaryViewProvider(NSObjectFlag t)
        : base(t)
    {
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
    }

    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected internal MivaFenGroupSummaryViewProvider(NativeHandle handle)
        : base(handle)
    {
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
    }

    /// <summary>
    /// Takes only the data provider and the row info. Unlike the content provider's constructor, it
    /// has no value or summary providers, and this class exposes no getters for them.
    /// </summary>
    [Export("initWithDataProvider:andGroupRowViewInfo:")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public MivaFenGroupSummaryViewProvider(NSObject dataProvider, MivaFenGroupRowViewInfo groupRowViewInfo)
        : base(NSObjectFlag.Empty)
    {
        // Null checks come before any message, so a null argument throws ArgumentNullException
        // naming the parameter.
        nint intPtr = dataProvider.GetNonNullHandle("dataProvider");
        nint intPtr2 = groupRowViewInfo.GetNonNullHandle("groupRowViewInfo");
        IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        if (IsDirectBinding)
        {
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle(base.Handle, global::ObjCRuntime.Selector.GetHandle("initWithDataProvider:andGroupRowViewInfo:"), intPtr, intPtr2), "initWithDataProvider:andGroupRowViewInfo:");
        }
        else
        {
            InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("initWithDataProvider:andGroupRowViewInfo:"), intPtr, intPtr2), "initWithDataProvider:andGroupRowViewInfo:");
        }
    }

    /// <summary>
    /// Same contract as the content provider's version: the reply is null when the native side
    /// returns nil.
    /// </summary>
    [Export("requestViewByIndex:")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual UIView RequestViewByIndex(int visibleIndex)
    {
        if (IsDirectBinding)
        {
            return global::ObjCRuntime.Runtime.GetNSObject<UIView>((nint)global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_int(base.Handle, global::ObjCRuntime.Selector.GetHandle("requestViewByIndex:"), visibleIndex));
        }

        return global::ObjCRuntime.Runtime.GetNSObject<UIView>((nint)global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_int(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("requestViewByIndex:"), visibleIndex));
    }

    [Export("storeAsFree:isForce:")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual void StoreAsFree(UIView view, bool force)
    {
        // Rejects a null view before the native call.
        nint intPtr = view.GetNonNullHandle("view");
        if (IsDirectBinding)
        {
            // The bool is sent as byte 1 or 0.
            global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_bool(base.Handle, global::ObjCRuntime.Selector.GetHandle("storeAsFree:isForce:"), intPtr, force ? (byte)1 : (byte)0);
        }
        else
        {
            global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_bool(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("storeAsFree:isForce:"), intPtr, force ? (byte)1 : (byte)0);
        }
    }

    [Export("updateAppearanceOnUpdateView")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual bool UpdateAppearanceOnUpdateView()
    {
        if (IsDirectBinding)
        {
            // Any nonzero byte reads as true.
            return global::ApiDefinition.Messaging.bool_objc_msgSend(base.Handle, global::ObjCRuntime.Selector.GetHandle("updateAppearanceOnUpdateView")) != 0;
        }

        return global::ApiDefinition.Messaging.bool_objc_msgSendSuper(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("updateAppearanceOnUpdateView")) != 0;
    }

    /// <summary>
    /// Overload resolution chooses between this selector and the focus selector below by the type
    /// of the second argument.
    /// </summary>
    [Export("updateView:withIndex:")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual void UpdateView(UIView view, int visibleIndex)
    {
        nint intPtr = view.GetNonNullHandle("view");
        if (IsDirectBinding)
        {
            global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int(base.Handle, global::ObjCRuntime.Selector.GetHandle("updateView:withIndex:"), intPtr, visibleIndex);
        }
        else
        {
            global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_int(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("updateView:withIndex:"), intPtr, visibleIndex);
        }
    }

    [Export("updateView:isFocused:")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual void UpdateView(UIView view, bool isFocused)
    {
        // A null view yields a zero handle here, so nil is sent instead of an exception being
        // thrown.
        nint handle = view.GetHandle();
        if (IsDirectBinding)
        {
            global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_bool(base.Handle, global::ObjCRuntime.Selector.GetHandle("updateView:isFocused:"), handle, isFocused ? (byte)1 : (byte)0);
        }
        else
        {
            global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_bool(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("updateView:isFocused:"), handle, isFocused ? (byte)1 : (byte)0);
        }
    }

    [Export("updateViewInfo:")]
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual void UpdateViewInfo(MivaFenViewInfoBase viewInfo)
    {
        // Rejects null and accepts any MivaFenViewInfoBase, as the content provider's version
        // does.
        nint intPtr = viewInfo.GetNonNullHandle("viewInfo");
        if (IsDirectBinding)
        {
            global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(base.Handle, global::ObjCRuntime.Selector.GetHandle("updateViewInfo:"), intPtr);
        }
        else
        {
            global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("updateViewInfo:"), intPtr);
        }
    }

    /// <summary>
    /// Each read sends a new message, and the byte reply is converted with != 0.
    /// </summary>
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    public virtual bool ShouldContainerApplyEdgeInsets
    {
        [Export("shouldContainerApplyEdgeInsets")]
        get
        {
            if (IsDirectBinding)
            {
                return global::ApiDefinition.Messaging.bool_objc_msgSend(base.Handle, global::ObjCRuntime.Selector.GetHandle("shouldContainerApplyEdgeInsets")) != 0;
            }

            return global::ApiDefinition.Messaging.bool_objc_msgSendSuper(base.SuperHandle, global::ObjCRuntime.Selector.GetHandle("shouldContainerApplyEdgeInsets")) != 0;
        }
    }

    /// <summary>
    /// Resolved once by name for ClassHandle; it must equal the Register name.
    /// </summary>
    [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
    private static readonly NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle("MivaFenGroupSummaryViewProvider");
}
