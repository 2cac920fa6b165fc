/*
 * Wraps a native grid object that hands out and takes in the UIViews shown for group row values,
 * forwarding each managed member to one Objective-C selector. Every constructor sets
 * IsDirectBinding before anything else, and every later call reads it to choose between a plain
 * send to Handle and a super send through SuperHandle. The calls do five things: request a view
 * for a visible index, pass a view in with a force flag, refresh a view by index or by focus, and
 * replace the view info; two flags can also be read. The managed object keeps no state beyond the
 * native handle and that binding flag.
 */
using Foundation;
using ObjCRuntime;
using System;
using System.ComponentModel;

namespace DevExpress.iOS.Grid {
    /// <summary>
    /// Managed proxy for the native MivaFenGroupValueViewProvider class; the registered name must
    /// match the Objective-C class or the class handle lookup fails.
    /// </summary>
    [Register("MivaFenGroupValueViewProvider", true)]
    public class MivaFenGroupValueViewProvider : NSObject, IDXGridReusableViewProvider {
        /// <summary>
        /// Resolved once from the native class name and shared by all instances.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle("MivaFenGroupValueViewProvider");

        /// <summary>
        /// Returns the cached native class so the runtime sends messages to
        /// MivaFenGroupValueViewProvider rather than to a managed subclass.
        /// </summary>
        public override NativeHandle ClassHandle { get { return class_ptr; } }

        /// <summary>
        /// Creates a native instance by sending init. The base constructor with NSObjectFlag.Empty
        /// leaves the object uninitialized, so the selector sent here is the only initializer that
        /// runs.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public MivaFenGroupValueViewProvider() : base(NSObjectFlag.Empty) {
            // True only when the runtime type is declared in the binding assembly itself. A
            // subclass from another assembly makes it false, and its calls then go through
            // SuperHandle, so the native implementation runs instead of dispatching back into a
            // managed override that called base.
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                // InitializeHandle adopts the pointer that init returns, which may differ from the
                // allocated one, and names the selector in its error if init returns nil.
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            } else {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        /// <summary>
        /// Chaining point for subclasses that send their own native initializer: no selector is
        /// sent here, and only the binding mode is recorded.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected MivaFenGroupValueViewProvider(NSObjectFlag t) : base(t) {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        /// <summary>
        /// Wraps a native instance that already exists, as when Runtime.GetNSObject meets a handle
        /// that has no managed wrapper yet; nothing is sent to the object.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal MivaFenGroupValueViewProvider(NativeHandle handle) : base(handle) {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        [Export("initWithDataProvider:andGroupRowViewInfo:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public MivaFenGroupValueViewProvider(NSObject dataProvider, MivaFenGroupRowViewInfo groupRowViewInfo) : base(NSObjectFlag.Empty) {
            // Both handles are taken before the binding mode is set or any message is sent. A null
            // argument, or a wrapper whose handle is already zero as after Dispose, throws, and no
            // native initializer runs.
            var arg0 = dataProvider?.GetNonNullHandle(nameof(dataProvider)) ?? throw new System.ArgumentNullException(nameof(dataProvider));
            var arg1 = groupRowViewInfo?.GetNonNullHandle(nameof(groupRowViewInfo)) ?? throw new System.ArgumentNullException(nameof(groupRowViewInfo));
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle(this.Handle, Selector.GetHandle("initWithDataProvider:andGroupRowViewInfo:"), arg0, arg1), "initWithDataProvider:andGroupRowViewInfo:");
            } else {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle(this.SuperHandle, Selector.GetHandle("initWithDataProvider:andGroupRowViewInfo:"), arg0, arg1), "initWithDataProvider:andGroupRowViewInfo:");
            }
        }

        /// <summary>
        /// Runtime.GetNSObject returns the existing wrapper for the native view's handle or creates
        /// one, and yields null when the native object answers nil for visibleIndex. The index goes
        /// out unchecked as a 32-bit int.
        /// </summary>
        [Export("requestViewByIndex:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual UIKit.UIView RequestViewByIndex(int visibleIndex) {
            if (IsDirectBinding) {
                return Runtime.GetNSObject<UIKit.UIView>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_int(this.Handle, Selector.GetHandle("requestViewByIndex:"), visibleIndex));
            } else {
                return Runtime.GetNSObject<UIKit.UIView>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_int(this.SuperHandle, Selector.GetHandle("requestViewByIndex:"), visibleIndex));
            }
        }

        /// <summary>
        /// The force flag travels as a byte, 1 for true and 0 for false, to match the native BOOL,
        /// and a null view throws before any message.
        /// </summary>
        [Export("storeAsFree:isForce:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void StoreAsFree(UIKit.UIView view, bool force) {
            var arg0 = view?.GetNonNullHandle(nameof(view)) ?? throw new System.ArgumentNullException(nameof(view));
            if (IsDirectBinding) {
                global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_bool(this.Handle, Selector.GetHandle("storeAsFree:isForce:"), arg0, (byte)(force ? 1 : 0));
            } else {
                global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_bool(this.SuperHandle, Selector.GetHandle("storeAsFree:isForce:"), arg0, (byte)(force ? 1 : 0));
            }
        }

        /// <summary>
        /// The native BOOL arrives as a byte, and any nonzero value, not only 1, reads as true.
        /// </summary>
        [Export("updateAppearanceOnUpdateView")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool UpdateAppearanceOnUpdateView() {
            if (IsDirectBinding) {
                return global::ApiDefinition.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("updateAppearanceOnUpdateView")) != 0;
            } else {
                return global::ApiDefinition.Messaging.bool_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("updateAppearanceOnUpdateView")) != 0;
            }
        }

        /// <summary>
        /// C# overload resolution on the second argument, int here and bool below, decides which
        /// selector is sent, so UpdateView(v, true) reaches updateView:isFocused:.
        /// </summary>
        [Export("updateView:withIndex:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void UpdateView(UIKit.UIView view, int visibleIndex) {
            var arg0 = view?.GetNonNullHandle(nameof(view)) ?? throw new System.ArgumentNullException(nameof(view));
            if (IsDirectBinding) {
                global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int(this.Handle, Selector.GetHandle("updateView:withIndex:"), arg0, visibleIndex);
            } else {
                global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_int(this.SuperHandle, Selector.GetHandle("updateView:withIndex:"), arg0, visibleIndex);
            }
        }

        [Export("updateView:isFocused:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void UpdateView(UIKit.UIView view, bool isFocused) {
            // Unlike the index overload, a null view is not rejected: GetHandle turns it into a
            // zero handle, so nil is sent to the native method.
            var arg0 = view.GetHandle();
            if (IsDirectBinding) {
                global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_bool(this.Handle, Selector.GetHandle("updateView:isFocused:"), arg0, (byte)(isFocused ? 1 : 0));
            } else {
                global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle_bool(this.SuperHandle, Selector.GetHandle("updateView:isFocused:"), arg0, (byte)(isFocused ? 1 : 0));
            }
        }

        /// <summary>
        /// Null throws ArgumentNullException; any wrapper of MivaFenViewInfoBase or a subclass is
        /// accepted.
        /// </summary>
        [Export("updateViewInfo:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void UpdateViewInfo(MivaFenViewInfoBase viewInfo) {
            var arg0 = viewInfo?.GetNonNullHandle(nameof(viewInfo)) ?? throw new System.ArgumentNullException(nameof(viewInfo));
            if (IsDirectBinding) {
                global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("updateViewInfo:"), arg0);
            } else {
                global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("updateViewInfo:"), arg0);
            }
        }

        /// <summary>
        /// Only a getter is exported, and each read sends a new message.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool ShouldContainerApplyEdgeInsets {
            [Export("shouldContainerApplyEdgeInsets")]
            get {
                if (IsDirectBinding) {
                    return global::ApiDefinition.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("shouldContainerApplyEdgeInsets")) != 0;
                } else {
                    return global::ApiDefinition.Messaging.bool_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("shouldContainerApplyEdgeInsets")) != 0;
                }
            }
        }
    }
}
