/*
 * Binds the native DXTabBarDataSource protocol, which supplies tab headers, to C#. The interface
 * declares the three required members. Its default GetTabInfo body only throws, while its
 * TabsCount and TabsInfo bodies send the Objective-C message straight to Handle.
 * DXTabBarDataSourceWrapper is the WrapperType the runtime uses for a native object that conforms
 * to the protocol but has no managed class of its own. It forwards each member as an objc_msgSend
 * on that object's handle.
 */
namespace DevExpress.iOS.Navigation {
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics.CodeAnalysis;
    using global::Foundation;
    using global::ObjCRuntime;
    using global::UIKit;


    /// <summary>
    /// Native protocol that supplies the tab headers to the tab bar: the header of one tab, the
    /// number of tabs and all headers at once. All three members are required.
    /// </summary>
    [Protocol(Name="DXTabBarDataSource", WrapperType=typeof(DXTabBarDataSourceWrapper))]
    [ProtocolMember(IsRequired=true, IsProperty=false, IsStatic=false, Name="GetTabInfo", Selector="getTabInfo:", ReturnType=typeof(DXTabItemViewInfo), ParameterType=new System.Type[] {
            typeof(System.Int32)}, ParameterByRef=new bool[] {
            false})]
    [ProtocolMember(IsRequired=true, IsProperty=true, IsStatic=false, Name="TabsCount", Selector="tabsCount", PropertyType=typeof(int), GetterSelector="tabsCount", ArgumentSemantic=ArgumentSemantic.None)]
    [ProtocolMember(IsRequired=true, IsProperty=true, IsStatic=false, Name="TabsInfo", Selector="getTabsInfo", PropertyType=typeof(NSArray<DXTabItemViewInfo>), GetterSelector="getTabsInfo", ArgumentSemantic=ArgumentSemantic.None)]
    public unsafe interface IDXTabBarDataSource : INativeObject, IDisposable {

        [RequiredMember]
        [Export("getTabInfo:")]
        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public DXTabItemViewInfo GetTabInfo(int index) {
            // Calling base from a managed implementation lands here and throws, so every managed
            // implementer must supply its own GetTabInfo.
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [RequiredMember]
        public int TabsCount {
            [Export("tabsCount")]
            get {
                // The selector handle is looked up by name on every call. The native int is
                // returned as is, with no check on its sign.
                return ApiDefinitions.Messaging.int_objc_msgSend(Handle, ObjCRuntime.Selector.GetHandle("tabsCount"));
            }
        }

        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [RequiredMember]
        public NSArray<DXTabItemViewInfo> TabsInfo {
            [Export("getTabsInfo")]
            get {
                // GetNSObject turns the returned handle into a managed NSArray, and a nil handle
                // gives null.
                return Runtime.GetNSObject<NSArray<DXTabItemViewInfo>>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend(Handle, ObjCRuntime.Selector.GetHandle("getTabsInfo")));
            }
        }
    }


    internal sealed unsafe class DXTabBarDataSourceWrapper : BaseWrapper, IDXTabBarDataSource {

        /// <summary>
        /// Preserve with Conditional keeps this constructor only while the wrapper type itself
        /// survives linking, because the runtime creates wrappers without a direct call in code.
        /// </summary>
        [Preserve(Conditional = true)]
        public DXTabBarDataSourceWrapper(NativeHandle handle, bool owns) :
                base(handle, owns) {
        }

        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        [Export("getTabInfo:")]
        public DXTabItemViewInfo GetTabInfo(int index) {
            // The index goes to the native method unchecked, so handling of out-of-range values is
            // left to the native side.
            return Runtime.GetNSObject<DXTabItemViewInfo>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend_int(Handle, ObjCRuntime.Selector.GetHandle("getTabInfo:"), index));
        }

        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public int TabsCount {
            [Export("tabsCount")]
            get {
                // Same message as the interface default, here on the wrapped native object's
                // handle.
                return ApiDefinitions.Messaging.int_objc_msgSend(Handle, ObjCRuntime.Selector.GetHandle("tabsCount"));
            }
        }

        [ObjCRuntime.BindingImplAttribute(ObjCRuntime.BindingImplOptions.Optimizable | ObjCRuntime.BindingImplOptions.GeneratedCode)]
        public NSArray<DXTabItemViewInfo> TabsInfo {
            [Export("getTabsInfo")]
            get {
                return Runtime.GetNSObject<NSArray<DXTabItemViewInfo>>(ApiDefinitions.Messaging.NativeHandle_objc_msgSend(Handle, ObjCRuntime.Selector.GetHandle("getTabsInfo")));
            }
        }
    }
}
