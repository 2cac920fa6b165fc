/*
 * Declares the swipe-items provider protocol for managed code and for the runtime. The
 * ProtocolMember attributes describe all six selectors as required, with their parameter and
 * return types. WrapperType names DXSwipeItemsViewProviderWrapper as the type used when a native
 * object conforming to the protocol must be surfaced as this interface. Every method body here and
 * every static underscore twin throws, so real behaviour comes from the wrapper or from an
 * implementing class such as a subclass of DXSwipeItemsViewProvider. A static constructor only
 * carries trimming hints that keep the six methods.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.ListView {
    // @protocol DXSwipeItemsViewProvider
    [Protocol(Name = "DXSwipeItemsViewProvider", WrapperType = typeof(DXSwipeItemsViewProviderWrapper))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetSwipeViews", Selector = "getSwipeViews:forGroup:", ReturnType = typeof(NSMutableArray<UIView>), ParameterType = new Type[] { typeof(int), typeof(DXSwipeGroup) }, ParameterByRef = new bool[] { false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetSwipeViewSizes", Selector = "getSwipeViewSizes:forGroup:", ReturnType = typeof(NSMutableArray<NSNumber>), ParameterType = new Type[] { typeof(int), typeof(DXSwipeGroup) }, ParameterByRef = new bool[] { false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetSwipeViewColors", Selector = "getSwipeViewColors:forGroup:", ReturnType = typeof(NSMutableArray<UIColor>), ParameterType = new Type[] { typeof(int), typeof(DXSwipeGroup) }, ParameterByRef = new bool[] { false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "RecycleViews", Selector = "recycleViews:forIndex:forGroup:", ParameterType = new Type[] { typeof(NSMutableArray<UIView>), typeof(int), typeof(DXSwipeGroup) }, ParameterByRef = new bool[] { false, false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "IsSwipeAllowed", Selector = "isSwipeAllowed:forSwipeGroup:", ReturnType = typeof(bool), ParameterType = new Type[] { typeof(int), typeof(DXSwipeGroup) }, ParameterByRef = new bool[] { false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "IsFullSwipeAllowed", Selector = "isFullSwipeAllowed:forSwipeGroup:", ReturnType = typeof(bool), ParameterType = new Type[] { typeof(int), typeof(DXSwipeGroup) }, ParameterByRef = new bool[] { false, false })]
    public interface IDXSwipeItemsViewProvider : INativeObject, IDisposable {
        // The default interface body throws, so an implementing class that does not supply this
        // method fails on its first call instead of returning an empty array.
        [Export("getSwipeViewColors:forGroup:")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public NSMutableArray<UIColor> GetSwipeViewColors(int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // A static counterpart that takes the instance as This. Its body also throws, so it gives
        // no fallback for any implementer.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static NSMutableArray<UIColor> _GetSwipeViewColors(IDXSwipeItemsViewProvider This, int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Throws by default like GetSwipeViewColors; this one is for the array of NSNumber sizes.
        [Export("getSwipeViewSizes:forGroup:")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public NSMutableArray<NSNumber> GetSwipeViewSizes(int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static NSMutableArray<NSNumber> _GetSwipeViewSizes(IDXSwipeItemsViewProvider This, int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Throws by default; this one returns the views themselves. The three getters are separate
        // calls, and nothing here keeps the lengths of their arrays in step.
        [Export("getSwipeViews:forGroup:")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public NSMutableArray<UIView> GetSwipeViews(int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static NSMutableArray<UIView> _GetSwipeViews(IDXSwipeItemsViewProvider This, int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Throws by default. The wrapper's version turns the native reply into a bool by comparing
        // it with zero.
        [Export("isFullSwipeAllowed:forSwipeGroup:")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool IsFullSwipeAllowed(int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static bool _IsFullSwipeAllowed(IDXSwipeItemsViewProvider This, int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Throws by default and has the same shape as IsFullSwipeAllowed.
        [Export("isSwipeAllowed:forSwipeGroup:")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool IsSwipeAllowed(int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static bool _IsSwipeAllowed(IDXSwipeItemsViewProvider This, int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // The only protocol member with no return value. It takes the views array together with a
        // container index and a group.
        [Export("recycleViews:forIndex:forGroup:")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void RecycleViews(NSMutableArray<UIView> views, int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void _RecycleViews(IDXSwipeItemsViewProvider This, NSMutableArray<UIView> views, int containerIndex, DXSwipeGroup swipeGroup) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // These attributes tell the trimmer to keep the six listed interface methods whenever this
        // type is kept, because the runtime reaches them through their Export selectors and not
        // through direct calls the trimmer could see.
        [DynamicDependency("GetSwipeViewColors(System.Int32,DevExpress.iOS.ListView.DXSwipeGroup)")]
        [DynamicDependency("GetSwipeViews(System.Int32,DevExpress.iOS.ListView.DXSwipeGroup)")]
        [DynamicDependency("GetSwipeViewSizes(System.Int32,DevExpress.iOS.ListView.DXSwipeGroup)")]
        [DynamicDependency("IsFullSwipeAllowed(System.Int32,DevExpress.iOS.ListView.DXSwipeGroup)")]
        [DynamicDependency("IsSwipeAllowed(System.Int32,DevExpress.iOS.ListView.DXSwipeGroup)")]
        [DynamicDependency("RecycleViews(Foundation.NSMutableArray{UIKit.UIView},System.Int32,DevExpress.iOS.ListView.DXSwipeGroup)")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static IDXSwipeItemsViewProvider() {
            // The call does nothing at run time. It only gives the static constructor a body, so
            // the attributes above have a member to sit on.
            GC.KeepAlive(null);
        }
    }
}
