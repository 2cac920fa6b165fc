/*
 * Describes two Objective-C protocols for a pager. The first is a data source that reports how
 * many items exist, returns the view for an item index and accepts a listener. The second is a
 * listener that is told when the item set, an item's content or an item's header content changes.
 * Each protocol has a managed interface and an internal wrapper that forwards every call to a
 * native object as an Objective-C message. The listener also has an abstract base class for
 * implementing it in C#. A listener handed to AddItemsSetChangedListener crosses to native code
 * only by its handle.
 */
namespace DevExpress.iOS.Navigation {
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics.CodeAnalysis;
    using global::Foundation;
    using global::ObjCRuntime;
    using global::UIKit;
    
    
    /// <summary>
    /// The Protocol attribute names the type the runtime builds when a native object implementing
    /// this protocol reaches managed code without a managed class of its own. The ProtocolMember
    /// entries list all three required members with their selectors.
    /// </summary>
    [Protocol(Name="DXPagerDataSource", WrapperType=typeof(DXPagerDataSourceWrapper))]
    [ProtocolMember(IsRequired=true, IsProperty=false, IsStatic=false, Name="GetPageForIndex", Selector="getPageForIndex:", ReturnType=typeof(UIView), ParameterType=new System.Type[] {
            typeof(System.Int32)}, ParameterByRef=new bool[] {
            false})]
    [ProtocolMember(IsRequired=true, IsProperty=false, IsStatic=false, Name="AddItemsSetChangedListener", Selector="addListener:", ParameterType=new System.Type[] {
            typeof(IDXPagerDataSourceUpdatesDelegate)}, ParameterByRef=new bool[] {
            false})]
    [ProtocolMember(IsRequired=true, IsProperty=true, IsStatic=false, Name="ItemsCount", Selector="itemsCount", PropertyType=typeof(int), GetterSelector="itemsCount", ArgumentSemantic=ArgumentSemantic.None)]
    public unsafe interface IDXPagerDataSource : INativeObject, IDisposable {
        
        [RequiredMember]
        [Export("getPageForIndex:")]
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public UIView GetPageForIndex(int index) {
            // The default body throws, so a managed implementer has to supply GetPageForIndex
            // itself, and calling this default is an error.
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        
        // Static counterpart that throws the same way. Of these helpers, only the ItemsCount one
        // below actually messages native code.
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        internal static UIView _GetPageForIndex(IDXPagerDataSource This, int index) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        
        [RequiredMember]
        [Export("addListener:")]
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public void AddItemsSetChangedListener(IDXPagerDataSourceUpdatesDelegate listener) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        internal static void _AddItemsSetChangedListener(IDXPagerDataSource This, IDXPagerDataSourceUpdatesDelegate listener) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        
        // These entries keep the three members from being trimmed away, because native callers
        // find them by selector rather than through a managed reference. The constructor body
        // itself does nothing.
        [DynamicDependency("AddItemsSetChangedListener(DevExpress.iOS.Navigation.IDXPagerDataSourceUpdatesDelegate)")]
        [DynamicDependency("GetPageForIndex(System.Int32)")]
        [DynamicDependency("ItemsCount")]
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        static IDXPagerDataSource() {
            GC.KeepAlive(null);
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [RequiredMember]
        public int ItemsCount {
            [Export("itemsCount")]
            get {
                // Unlike the two methods above, the default getter works: it sends itemsCount to
                // the object's native handle and returns the int reply.
                return _GetItemsCount(this);
            }
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        internal static int _GetItemsCount(IDXPagerDataSource This) {
            return ApiDefinitions.Messaging.int_objc_msgSend(This.Handle, ObjCRuntime.Selector.GetHandle("itemsCount"));
        }
    }
    
    
    /// <summary>
    /// Lets C# call a native data source that has no managed class. Each member sends its selector
    /// to Handle, and owns is passed on to BaseWrapper with the handle.
    /// </summary>
    internal sealed unsafe class DXPagerDataSourceWrapper : BaseWrapper, IDXPagerDataSource {
        
        /// <summary>
        /// Kept whenever the wrapper type is kept, because the runtime constructs it from the
        /// Protocol attribute rather than from managed code.
        /// </summary>
        [Preserve(Conditional = true)]
        public DXPagerDataSourceWrapper(NativeHandle handle, bool owns) : 
                base(handle, owns) {
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [Export("getPageForIndex:")]
        public UIView GetPageForIndex(int index) {
            // Sends getPageForIndex: with the 32-bit index unchecked, then maps the returned
            // native view handle to a managed UIView.
            return Runtime.GetNSObject<UIView>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend_int(Handle, ObjCRuntime.Selector.GetHandle("getPageForIndex:"), index));
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [Export("addListener:")]
        public void AddItemsSetChangedListener(IDXPagerDataSourceUpdatesDelegate listener) {
            // A null listener is rejected here, before any message is sent. Otherwise its native
            // handle is what the data source receives.
            var _ns_listener = listener.GetNonNullHandle(nameof(listener));
            ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle(Handle, ObjCRuntime.Selector.GetHandle("addListener:"), _ns_listener);
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public int ItemsCount {
            [Export("itemsCount")]
            get {
                return ApiDefinitions.Messaging.int_objc_msgSend(Handle, ObjCRuntime.Selector.GetHandle("itemsCount"));
            }
        }
    }
    /// <summary>
    /// Listener protocol with three required callbacks. The two per-item callbacks carry the index
    /// as nuint, the native NSUInteger.
    /// </summary>
    [Protocol(Name="DXPagerDataSourceUpdatesDelegate", WrapperType=typeof(DXPagerDataSourceUpdatesDelegateWrapper))]
    [ProtocolMember(IsRequired=true, IsProperty=false, IsStatic=false, Name="OnItemsChanged", Selector="onItemsChanged")]
    [ProtocolMember(IsRequired=true, IsProperty=false, IsStatic=false, Name="OnItemContentChanged", Selector="onItemContentChanged:", ParameterType=new System.Type[] {
            typeof(nuint)}, ParameterByRef=new bool[] {
            false})]
    [ProtocolMember(IsRequired=true, IsProperty=false, IsStatic=false, Name="OnItemHeaderContentChanged", Selector="onItemHeaderContentChanged:", ParameterType=new System.Type[] {
            typeof(nuint)}, ParameterByRef=new bool[] {
            false})]
    public unsafe interface IDXPagerDataSourceUpdatesDelegate : INativeObject, IDisposable {
        
        [RequiredMember]
        [Export("onItemsChanged")]
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public void OnItemsChanged() {
            // Throws, so an implementer must provide its own OnItemsChanged. The two per-item
            // callbacks below behave the same way.
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        internal static void _OnItemsChanged(IDXPagerDataSourceUpdatesDelegate This) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        
        [RequiredMember]
        [Export("onItemContentChanged:")]
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public void OnItemContentChanged(nuint index) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        internal static void _OnItemContentChanged(IDXPagerDataSourceUpdatesDelegate This, nuint index) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        
        [RequiredMember]
        [Export("onItemHeaderContentChanged:")]
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public void OnItemHeaderContentChanged(nuint index) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        internal static void _OnItemHeaderContentChanged(IDXPagerDataSourceUpdatesDelegate This, nuint index) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        
        // nuint appears as System.UIntPtr in these signatures because that is its underlying type.
        [DynamicDependency("OnItemContentChanged(System.UIntPtr)")]
        [DynamicDependency("OnItemHeaderContentChanged(System.UIntPtr)")]
        [DynamicDependency("OnItemsChanged()")]
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        static IDXPagerDataSourceUpdatesDelegate() {
            GC.KeepAlive(null);
        }
    }
    
    
    /// <summary>
    /// Lets managed code call a native listener: each method sends the matching selector to Handle
    /// and returns nothing.
    /// </summary>
    internal sealed unsafe class DXPagerDataSourceUpdatesDelegateWrapper : BaseWrapper, IDXPagerDataSourceUpdatesDelegate {
        
        [Preserve(Conditional = true)]
        public DXPagerDataSourceUpdatesDelegateWrapper(NativeHandle handle, bool owns) : 
                base(handle, owns) {
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [Export("onItemsChanged")]
        public void OnItemsChanged() {
            ApiDefinitions.Messaging.void_objc_msgSend(Handle, ObjCRuntime.Selector.GetHandle("onItemsChanged"));
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [Export("onItemContentChanged:")]
        public void OnItemContentChanged(nuint index) {
            // The index is passed through as a pointer-sized unsigned value with no range check,
            // and the header variant below does the same.
            ApiDefinitions.Messaging.void_objc_msgSend_UIntPtr(Handle, ObjCRuntime.Selector.GetHandle("onItemContentChanged:"), index);
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [Export("onItemHeaderContentChanged:")]
        public void OnItemHeaderContentChanged(nuint index) {
            ApiDefinitions.Messaging.void_objc_msgSend_UIntPtr(Handle, ObjCRuntime.Selector.GetHandle("onItemHeaderContentChanged:"), index);
        }
    }
    
    /// <summary>
    /// Abstract base for writing a listener in C#. The false argument to Register marks it as a
    /// class the registrar creates rather than an existing native one.
    /// </summary>
    [Protocol, Model]
    [Register("ApiDefinitions__DevExpress_iOS_Navigation_DXPagerDataSourceUpdatesDelegate", false)]
    public unsafe abstract class DXPagerDataSourceUpdatesDelegate : NSObject, IDXPagerDataSourceUpdatesDelegate {
        
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        protected DXPagerDataSourceUpdatesDelegate() : 
                base(NSObjectFlag.Empty) {
            // Always false here, because the native class exists only as the registered
            // counterpart of managed types, so init goes through the superclass path.
            base.IsDirectBinding = false;
            // init is sent to the superclass implementation, and InitializeHandle adopts the
            // returned handle.
            base.InitializeHandle(ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, ObjCRuntime.Selector.GetHandle("init")), "init");
        }
        
        /// <summary>
        /// Sets only the binding mode and leaves creating the native object to the calling
        /// constructor.
        /// </summary>
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXPagerDataSourceUpdatesDelegate(NSObjectFlag t) : 
                base(t) {
            base.IsDirectBinding = false;
        }
        
        /// <summary>
        /// Wraps an existing native listener by its handle without sending init.
        /// </summary>
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXPagerDataSourceUpdatesDelegate(NativeHandle handle) : 
                base(handle) {
            base.IsDirectBinding = false;
        }
        
        /// <summary>
        /// Each callback is virtual and throws by default. A subclass overrides the callbacks
        /// native code will call and must not call the base method. The Export attribute routes the
        /// selector to the override.
        /// </summary>
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [Export("onItemContentChanged:")]
        public virtual void OnItemContentChanged(nuint index) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [Export("onItemHeaderContentChanged:")]
        public virtual void OnItemHeaderContentChanged(nuint index) {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
        
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [Export("onItemsChanged")]
        public virtual void OnItemsChanged() {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
    }
}
