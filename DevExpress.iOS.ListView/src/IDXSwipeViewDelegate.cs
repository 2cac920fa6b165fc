/*
 * Declares the swipe-view delegate protocol, which has one required member, ItemTap. ItemTap takes
 * the container index, the item index and the swipe group. DXSwipeViewDelegateWrapper is named as
 * the type for native objects that conform to it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.ListView {
    // @protocol DXSwipeViewDelegate
    [Protocol(Name = "DXSwipeViewDelegate", WrapperType = typeof(DXSwipeViewDelegateWrapper))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "ItemTap", Selector = "itemTap:andItemIndex:forGroup:", ParameterType = new Type[] { typeof(int), typeof(int), typeof(DXSwipeGroup) }, ParameterByRef = new bool[] { false, false, false })]
    public interface IDXSwipeViewDelegate : INativeObject, IDisposable {
        // The default body throws, so an implementer must supply ItemTap itself. The static
        // _ItemTap below throws as well.
        [Export("itemTap:andItemIndex:forGroup:")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void ItemTap(int containerIndex, int itemIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void _ItemTap(IDXSwipeViewDelegate This, int containerIndex, int itemIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Keeps ItemTap from being trimmed whenever this interface is kept. The constructor body
        // itself does nothing.
        [DynamicDependency("ItemTap(System.Int32,System.Int32,DevExpress.iOS.ListView.DXSwipeGroup)")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static IDXSwipeViewDelegate() {
            GC.KeepAlive(null);
        }
    }
}
