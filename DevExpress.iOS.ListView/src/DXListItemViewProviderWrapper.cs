/*
 * Gives managed code typed access to a native object that conforms to the item-view provider
 * protocol but has no managed subclass behind it. Each member sends its selector to Handle through
 * a messaging helper whose name matches the argument and return types. The member then converts
 * the reply: a native handle becomes a UIView, and a nonzero number becomes true. Nothing is
 * cached, so every call or property read sends a new message to the native object.
 */
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.ListView
{
    // @protocol DXListItemViewProvider <NSObject>
    internal sealed class DXListItemViewProviderWrapper : BaseWrapper, IDXListItemViewProvider
    {
        /// <summary>
        /// Preserve with Conditional set keeps this constructor whenever the class itself is kept,
        /// so a wrapper can still be built from a native handle. The owns flag is passed unchanged
        /// to BaseWrapper.
        /// </summary>
        [Preserve (Conditional = true)]
        public DXListItemViewProviderWrapper(NativeHandle handle, bool owns) : base (handle, owns) { }

        /// <summary>
        /// Runtime.GetNSObject&lt;UIView&gt; turns the returned native handle into a managed
        /// UIView, reusing one that already represents that object if there is one.
        /// </summary>
        [Export ("getViewByIndex:andViewType:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public UIView GetViewByIndex (int index, int viewType) => Runtime.GetNSObject<UIView>(ApiDefinition.Messaging.NativeHandle_objc_msgSend_int_int(this.Handle, global::ObjCRuntime.Selector.GetHandle("getViewByIndex:andViewType:"), index, viewType));

        /// <summary>
        /// The index goes to the native side unchanged and the int reply is returned as is; the
        /// same holds for the three index lookups below.
        /// </summary>
        [Export ("calculateNodePosition:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int CalculateNodePosition (int index) => ApiDefinition.Messaging.int_objc_msgSend_int(this.Handle, global::ObjCRuntime.Selector.GetHandle("calculateNodePosition:"), index);

        [Export ("getStartVisibleIndexInNodeByItem:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int GetStartVisibleIndexInNodeByItem (int index) => ApiDefinition.Messaging.int_objc_msgSend_int(this.Handle, global::ObjCRuntime.Selector.GetHandle("getStartVisibleIndexInNodeByItem:"), index);

        [Export ("getEndVisibleIndexInNodeByItem:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int GetEndVisibleIndexInNodeByItem (int index) => ApiDefinition.Messaging.int_objc_msgSend_int(this.Handle, global::ObjCRuntime.Selector.GetHandle("getEndVisibleIndexInNodeByItem:"), index);

        [Export ("getStartVisibleIndexInNode:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int GetStartVisibleIndexInNode (int nodePosition) => ApiDefinition.Messaging.int_objc_msgSend_int(this.Handle, global::ObjCRuntime.Selector.GetHandle("getStartVisibleIndexInNode:"), nodePosition);

        /// <summary>
        /// GetNonNullHandle throws for a null view, naming the view parameter, before any message
        /// is sent. The bool travels as a byte, 1 for true and 0 for false, because the messaging
        /// helper takes it in that form.
        /// </summary>
        [Export ("updateView:forIndex:andInvalidateBindingContext:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void UpdateView (UIView view, int index, bool invalidateBindingContext) => ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int_bool(this.Handle, global::ObjCRuntime.Selector.GetHandle("updateView:forIndex:andInvalidateBindingContext:"), view.GetNonNullHandle(nameof(view)), index, (byte) (invalidateBindingContext ? 1 : 0));

        /// <summary>
        /// The native reply comes back as a number, and any nonzero value counts as true, so a
        /// reply of 1 gives true and 0 gives false.
        /// </summary>
        [Export ("checkView:forIndex:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool CheckView (UIView view, int index) => ApiDefinition.Messaging.bool_objc_msgSend_NativeHandle_int(this.Handle, global::ObjCRuntime.Selector.GetHandle("checkView:forIndex:"), view.GetNonNullHandle(nameof(view)), index) != 0;

        /// <summary>
        /// As in UpdateView, a null view fails in GetNonNullHandle before the native call is made.
        /// </summary>
        [Export ("recycleView:forIndex:forViewType:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void RecycleView (UIView view, int index, int viewType) => ApiDefinition.Messaging.void_objc_msgSend_NativeHandle_int_int(this.Handle, global::ObjCRuntime.Selector.GetHandle("recycleView:forIndex:forViewType:"), view.GetNonNullHandle(nameof(view)), index, viewType);

        /// <summary>
        /// The visibleIndex argument is sent as is under the getViewTypeByIndex: selector.
        /// </summary>
        [Export ("getViewTypeByIndex:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int GetViewTypeByIndex (int visibleIndex) => ApiDefinition.Messaging.int_objc_msgSend_int(this.Handle, global::ObjCRuntime.Selector.GetHandle("getViewTypeByIndex:"), visibleIndex);

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int ItemCount
        {
            // Each read of the property sends getItemCount again, so the count always reflects the
            // native object's current state.
            [Export ("getItemCount")]
            get => ApiDefinition.Messaging.int_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("getItemCount"));
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool IsItemsSourceGrouped
        {
            // Uses the same conversion as CheckView: any nonzero reply means the items source is
            // grouped.
            [Export ("isItemsSourceGrouped")]
            get => ApiDefinition.Messaging.bool_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("isItemsSourceGrouped")) != 0;
        }
    }
}
