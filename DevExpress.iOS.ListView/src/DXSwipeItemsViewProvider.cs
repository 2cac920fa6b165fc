/*
 * Base class for managed implementations of the native swipe-items provider protocol. Native code
 * calls the methods a subclass overrides, passing a container index and a DXSwipeGroup. Every base
 * method throws, so a subclass must override all six. The three constructors fix IsDirectBinding
 * to false, so any message sent from here goes to the superclass implementation.
 */
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.ListView {
    /// <summary>
    /// The false argument makes the registered name a new Objective-C class for this type rather
    /// than a wrapper around an existing one. Model lets a subclass export only the methods it
    /// overrides.
    /// </summary>
    [Protocol]
    [Register("ApiDefinition__DevExpress_iOS_ListView_DXSwipeItemsViewProvider", false)]
    [Model]
    public abstract class DXSwipeItemsViewProvider : NSObject, IDXSwipeItemsViewProvider {
        /// <summary>
        /// Because IsDirectBinding is false, init always goes to the superclass implementation
        /// through objc_msgSendSuper.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        protected DXSwipeItemsViewProvider() : base(NSObjectFlag.Empty) {
            IsDirectBinding = false;
            InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
        }

        /// <summary>
        /// Sends no message, leaving initialization to the subclass that calls it.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXSwipeItemsViewProvider(NSObjectFlag t) : base(t) {
            IsDirectBinding = false;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXSwipeItemsViewProvider(NativeHandle handle) : base(handle) {
            IsDirectBinding = false;
        }

        /// <summary>
        /// The base body throws on any call, including a call through base from an override, so an
        /// override must not call it.
        /// </summary>
        [Export("getSwipeViewColors:forGroup:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual NSMutableArray<UIColor> GetSwipeViewColors(int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [Export("getSwipeViewSizes:forGroup:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual NSMutableArray<NSNumber> GetSwipeViewSizes(int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [Export("getSwipeViews:forGroup:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual NSMutableArray<UIView> GetSwipeViews(int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [Export("isFullSwipeAllowed:forSwipeGroup:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool IsFullSwipeAllowed(int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [Export("isSwipeAllowed:forSwipeGroup:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool IsSwipeAllowed(int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        /// <summary>
        /// Like the getters, this throws unless overridden, even though it returns nothing.
        /// </summary>
        [Export("recycleViews:forIndex:forGroup:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void RecycleViews(NSMutableArray<UIView> views, int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
    }
}
