/*
 * Binds an Objective-C protocol to a C# interface for an object that supplies, updates and
 * recycles item views for a list, addressed by integer indexes and view types. Each interface
 * member is tied to an Objective-C selector twice, by its Export attribute and by a ProtocolMember
 * entry on the type. The nine method bodies throw, so any class implementing the interface must
 * supply every one of them. Only the two property getters contain working code, which sends their
 * selector to the native object behind Handle. The static constructor names all eleven members so
 * that trimming keeps them.
 */
using Foundation;
using System.Diagnostics.CodeAnalysis;
using System;
using UIKit;
using ObjCRuntime;

namespace DevExpress.iOS.ListView
{
    /// <summary>
    /// Holds a single static flag that Register turns on.
    /// </summary>
    public static class Registrar
    {
        /// <summary>
        /// Becomes true on the first Register call and stays true, because nothing in this class
        /// sets it back to false.
        /// </summary>
        static bool initialized;
        /// <summary>
        /// Repeated calls are harmless, since each one only stores true again.
        /// </summary>
        public static void Register()
        {
            initialized = true;
        }
    }

    // The Protocol attribute gives the Objective-C protocol name and a wrapper type. The eleven
    // ProtocolMember entries (nine methods and two properties) each record a selector, return type
    // and parameter types, and every entry has IsRequired set to true.
    [Protocol(Name = "DXListItemViewProvider", WrapperType = typeof(DXListItemViewProviderWrapper))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetViewByIndex", Selector = "getViewByIndex:andViewType:", ReturnType = typeof(UIView), ParameterType = new Type[] { typeof(int), typeof(int) }, ParameterByRef = new bool[] { false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "CalculateNodePosition", Selector = "calculateNodePosition:", ReturnType = typeof(int), ParameterType = new Type[] { typeof(int) }, ParameterByRef = new bool[] { false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetStartVisibleIndexInNodeByItem", Selector = "getStartVisibleIndexInNodeByItem:", ReturnType = typeof(int), ParameterType = new Type[] { typeof(int) }, ParameterByRef = new bool[] { false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetEndVisibleIndexInNodeByItem", Selector = "getEndVisibleIndexInNodeByItem:", ReturnType = typeof(int), ParameterType = new Type[] { typeof(int) }, ParameterByRef = new bool[] { false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetStartVisibleIndexInNode", Selector = "getStartVisibleIndexInNode:", ReturnType = typeof(int), ParameterType = new Type[] { typeof(int) }, ParameterByRef = new bool[] { false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "UpdateView", Selector = "updateView:forIndex:andInvalidateBindingContext:", ParameterType = new Type[] { typeof(UIView), typeof(int), typeof(bool) }, ParameterByRef = new bool[] { false, false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "CheckView", Selector = "checkView:forIndex:", ReturnType = typeof(bool), ParameterType = new Type[] { typeof(UIView), typeof(int) }, ParameterByRef = new bool[] { false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "RecycleView", Selector = "recycleView:forIndex:forViewType:", ParameterType = new Type[] { typeof(UIView), typeof(int), typeof(int) }, ParameterByRef = new bool[] { false, false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetViewTypeByIndex", Selector = "getViewTypeByIndex:", ReturnType = typeof(int), ParameterType = new Type[] { typeof(int) }, ParameterByRef = new bool[] { false })]
    [ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "ItemCount", Selector = "getItemCount", PropertyType = typeof(int), GetterSelector = "getItemCount", ArgumentSemantic = ArgumentSemantic.None)]
    [ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "IsItemsSourceGrouped", Selector = "isItemsSourceGrouped", PropertyType = typeof(bool), GetterSelector = "isItemsSourceGrouped", ArgumentSemantic = ArgumentSemantic.None)]
    public interface IDXListItemViewProvider : INativeObject, IDisposable
    {
        // Exported as getViewByIndex:andViewType:, so the index and the view type arrive from
        // Objective-C as two ints, in that order.
        [RequiredMember]
        [Export("getViewByIndex:andViewType:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public UIView GetViewByIndex(int index, int viewType)
        {
            // The throw makes this body a declaration only: an implementing class must provide its
            // own GetViewByIndex, and reaching this body raises
            // You_Should_Not_Call_base_In_This_Method.
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Static form that takes the target object as This; like the instance method, it throws
        // instead of sending a message to native code.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static UIView _GetViewByIndex(IDXListItemViewProvider This, int index, int viewType)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Exported as calculateNodePosition:, taking one int index and returning an int.
        [RequiredMember]
        [Export("calculateNodePosition:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int CalculateNodePosition(int index)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Throws in the same way as the instance member, so it cannot serve as a fallback.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static int _CalculateNodePosition(IDXListItemViewProvider This, int index)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Exported as getStartVisibleIndexInNodeByItem:, taking an item index and returning an
        // int.
        [RequiredMember]
        [Export("getStartVisibleIndexInNodeByItem:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int GetStartVisibleIndexInNodeByItem(int index)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Throws, like the other static method forms.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static int _GetStartVisibleIndexInNodeByItem(IDXListItemViewProvider This, int index)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Exported as getEndVisibleIndexInNodeByItem:, the counterpart of the start lookup by
        // item, with the same int-to-int shape.
        [RequiredMember]
        [Export("getEndVisibleIndexInNodeByItem:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int GetEndVisibleIndexInNodeByItem(int index)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Throws, like the other static method forms.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static int _GetEndVisibleIndexInNodeByItem(IDXListItemViewProvider This, int index)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // The parameter is named nodePosition rather than index, the same name used in this
        // method's ProtocolMember entry.
        [RequiredMember]
        [Export("getStartVisibleIndexInNode:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int GetStartVisibleIndexInNode(int nodePosition)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Throws, like the other static method forms.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static int _GetStartVisibleIndexInNode(IDXListItemViewProvider This, int nodePosition)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // The selector has three parts, so the view, the index and the invalidateBindingContext
        // flag map to them in that order.
        [RequiredMember]
        [Export("updateView:forIndex:andInvalidateBindingContext:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void UpdateView(UIView view, int index, bool invalidateBindingContext)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Throws, like the other static method forms.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void _UpdateView(IDXListItemViewProvider This, UIView view, int index, bool invalidateBindingContext)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Exported as checkView:forIndex:, returning a bool for a view and an index.
        [RequiredMember]
        [Export("checkView:forIndex:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool CheckView(UIView view, int index)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Throws, like the other static method forms.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static bool _CheckView(IDXListItemViewProvider This, UIView view, int index)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Takes the view type as well as the index, matching the two ints that GetViewByIndex
        // receives.
        [RequiredMember]
        [Export("recycleView:forIndex:forViewType:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void RecycleView(UIView view, int index, int viewType)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Throws, like the other static method forms.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void _RecycleView(IDXListItemViewProvider This, UIView view, int index, int viewType)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // The parameter is visibleIndex here, while most of the other methods name theirs index.
        [RequiredMember]
        [Export("getViewTypeByIndex:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int GetViewTypeByIndex(int visibleIndex)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Throws, like the other static method forms.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static int _GetViewTypeByIndex(IDXListItemViewProvider This, int visibleIndex)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // Each DynamicDependency names one member by its signature, or by name alone for the two
        // properties, so the trimmer keeps all eleven even when no managed code calls them
        // directly.
        [DynamicDependency("CalculateNodePosition(System.Int32)")]
        [DynamicDependency("CheckView(UIKit.UIView,System.Int32)")]
        [DynamicDependency("GetEndVisibleIndexInNodeByItem(System.Int32)")]
        [DynamicDependency("GetStartVisibleIndexInNode(System.Int32)")]
        [DynamicDependency("GetStartVisibleIndexInNodeByItem(System.Int32)")]
        [DynamicDependency("GetViewByIndex(System.Int32,System.Int32)")]
        [DynamicDependency("GetViewTypeByIndex(System.Int32)")]
        [DynamicDependency("IsItemsSourceGrouped")]
        [DynamicDependency("ItemCount")]
        [DynamicDependency("RecycleView(UIKit.UIView,System.Int32,System.Int32)")]
        [DynamicDependency("UpdateView(UIKit.UIView,System.Int32,System.Boolean)")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static IDXListItemViewProvider()
        {
            // This call only gives the static constructor a body; passing null keeps no object
            // alive.
            GC.KeepAlive(null);
        }

        // Unlike the methods, this property works on the base interface: its getter forwards to
        // _GetItemCount instead of throwing.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [RequiredMember]
        public int ItemCount
        {
            [Export("getItemCount")]
            get
            {
                // Passes the current object so that the static helper can read its Handle.
                return _GetItemCount(this);
            }
        }

        // Reads the count straight from native code, so every access crosses into Objective-C and
        // nothing is cached on the managed side.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static int _GetItemCount(IDXListItemViewProvider This)
        {
            // int_objc_msgSend sends getItemCount, with no arguments, to the native object at
            // This.Handle and returns the int result unchanged. Selector.GetHandle resolves the
            // selector from its name on each call.
            return ApiDefinition.Messaging.int_objc_msgSend((nint)This.Handle, Selector.GetHandle("getItemCount"));
        }

        // Read-only, like ItemCount, and served by the same kind of message send rather than an
        // implementer's override.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [RequiredMember]
        public bool IsItemsSourceGrouped
        {
            [Export("isItemsSourceGrouped")]
            get
            {
                // Delegates to the static helper, following the same pattern as ItemCount.
                return _GetIsItemsSourceGrouped(this);
            }
        }

        // Sends isItemsSourceGrouped, whose selector name also serves as the getter selector in
        // the ProtocolMember entry.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static bool _GetIsItemsSourceGrouped(IDXListItemViewProvider This)
        {
            // The native BOOL comes back as a number, and comparing it with 0 turns any nonzero
            // value into true. For example, 1 gives true and 0 gives false.
            return ApiDefinition.Messaging.bool_objc_msgSend((nint)This.Handle, Selector.GetHandle("isItemsSourceGrouped")) != 0;
        }
    }
}
