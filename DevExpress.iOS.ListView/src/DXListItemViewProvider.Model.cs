/*
 * Declares an abstract managed base that a C# subclass extends to act as the native list view's
 * item-view provider. The subclass overrides the exported methods and the two property getters,
 * and the Objective-C runtime reaches them through the selectors named in the Export attributes.
 * Every base body throws, so each override must compute its own result and never call base. The
 * three constructors differ only in how the native object behind the instance comes to exist.
 */
using System.ComponentModel;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.ListView
{
    // @protocol DXListItemViewProvider <NSObject>
    [Protocol]
    [Register ("ApiDefinition__DevExpress_iOS_ListView_DXListItemViewProvider", false)]
    [Model]
    public abstract class DXListItemViewProvider : NSObject, IDXListItemViewProvider
    {
        /// <summary>
        /// Makes a new native object by sending init to the superclass through objc_msgSendSuper on
        /// SuperHandle, then adopts the handle it returns. Passing NSObjectFlag.Empty to the base
        /// constructor keeps NSObject from allocating a second native object first.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("init")]
        protected DXListItemViewProvider () : base (NSObjectFlag.Empty)
        {
            // Marks the instance as a managed subclass rather than the plain native class, which
            // changes how NSObject sends messages on its behalf.
            IsDirectBinding = false;
            InitializeHandle ((NativeHandle) ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("init")), "init");
        }

        /// <summary>
        /// Lets a derived constructor skip native allocation and set up the handle on its own.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected DXListItemViewProvider (NSObjectFlag t) : base (t)
        {
            IsDirectBinding = false;
        }

        /// <summary>
        /// Wraps a native object that already exists, given by its handle; no init message is sent
        /// here.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected internal DXListItemViewProvider (NativeHandle handle) : base (handle)
        {
            IsDirectBinding = false;
        }

        /// <summary>
        /// Each base body throws You_Should_Not_Call_base_In_This_Method, so an override must
        /// return its own value without calling base. The native side reaches the override by
        /// sending the selector in the Export attribute.
        /// </summary>
        [Export ("calculateNodePosition:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual int CalculateNodePosition (int index) { throw new You_Should_Not_Call_base_In_This_Method (); }

        [Export ("checkView:forIndex:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool CheckView (UIView view, int index) { throw new You_Should_Not_Call_base_In_This_Method (); }

        [Export ("getEndVisibleIndexInNodeByItem:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual int GetEndVisibleIndexInNodeByItem (int index) { throw new You_Should_Not_Call_base_In_This_Method (); }

        [Export ("getStartVisibleIndexInNode:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual int GetStartVisibleIndexInNode (int nodePosition) { throw new You_Should_Not_Call_base_In_This_Method (); }

        [Export ("getStartVisibleIndexInNodeByItem:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual int GetStartVisibleIndexInNodeByItem (int index) { throw new You_Should_Not_Call_base_In_This_Method (); }

        [Export ("getViewByIndex:andViewType:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual UIView GetViewByIndex (int index, int viewType) { throw new You_Should_Not_Call_base_In_This_Method (); }

        [Export ("getViewTypeByIndex:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual int GetViewTypeByIndex (int visibleIndex) { throw new You_Should_Not_Call_base_In_This_Method (); }

        [Export ("recycleView:forIndex:forViewType:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void RecycleView (UIView view, int index, int viewType) { throw new You_Should_Not_Call_base_In_This_Method (); }

        [Export ("updateView:forIndex:andInvalidateBindingContext:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void UpdateView (UIView view, int index, bool invalidateBindingContext) { throw new You_Should_Not_Call_base_In_This_Method (); }

        /// <summary>
        /// The Export sits on the getter, so the native side reaches an override through the
        /// getItemCount selector. The base getter throws ModelNotImplementedException rather than
        /// returning a count such as zero.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual int ItemCount { [Export ("getItemCount")] get { throw new ModelNotImplementedException (); } }

        /// <summary>
        /// Follows the same pattern as ItemCount, exported as isItemsSourceGrouped.
        /// </summary>
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool IsItemsSourceGrouped { [Export ("isItemsSourceGrouped")] get { throw new ModelNotImplementedException (); } }
    }
}
