/*
 * Defines the managed interface for the native "DXDataFormViewProvider" protocol, together with a
 * wrapper class for native objects that have no managed type of their own. Interface members carry
 * per-selector metadata, and a few have default bodies: the two count getters and the optional
 * `ValidateValues` send Objective-C messages to `Handle`, while the other required methods throw.
 * `DXDataFormViewProviderWrapper` implements every required member by marshalling its arguments,
 * sending the matching selector to the wrapped native object and converting the result back. It
 * leaves `ValidateValues` to the interface default, which forwards to `_ValidateValues`. A static
 * extension method offers a second path to that same optional selector.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using ApiDefinition;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using CoreGraphics;
using UIKit;
#nullable enable

namespace DevExpress.iOS.DataForm {
    // When native code hands over an object that conforms to the protocol but has no managed type,
    // the runtime wraps it in `DXDataFormViewProviderWrapper`. Each `ProtocolMember` entry maps a
    // managed name and signature to its selector, so the runtime can match members without
    // reflecting over method bodies.
    [Protocol (Name="DXDataFormViewProvider", WrapperType=typeof(DXDataFormViewProviderWrapper))]
    [ProtocolMember (IsRequired=true, IsProperty=false, IsStatic=false, Name="GetGroup", Selector="getGroup:", ParameterType=new Type[] { typeof(string) }, ParameterByRef=new bool[] { false }, ReturnType=typeof(DevExpress.iOS.DataForm.DataFormGroupInfo))]
    [ProtocolMember (IsRequired=true, IsProperty=false, IsStatic=false, Name="GetGroups", Selector="getGroups", ReturnType=typeof(DevExpress.iOS.DataForm.DataFormGroupInfo[]))]
    [ProtocolMember (IsRequired=true, IsProperty=false, IsStatic=false, Name="GetEditors", Selector="getEditors:", ParameterType=new Type[] { typeof(string) }, ParameterByRef=new bool[] { false }, ReturnType=typeof(DevExpress.iOS.DataForm.DataFormEditorInfo[]))]
    [ProtocolMember (IsRequired=true, IsProperty=false, IsStatic=false, Name="GetEditor", Selector="getEditor:", ParameterType=new Type[] { typeof(Foundation.NSIndexPath) }, ParameterByRef=new bool[] { false }, ReturnType=typeof(DevExpress.iOS.DataForm.DataFormEditorInfo))]
    [ProtocolMember (IsRequired=true, IsProperty=false, IsStatic=false, Name="GetGroupName", Selector="getGroupName:", ParameterType=new Type[] { typeof(int) }, ParameterByRef=new bool[] { false }, ReturnType=typeof(Foundation.NSString))]
    [ProtocolMember (IsRequired=true, IsProperty=false, IsStatic=false, Name="GetUniqueId", Selector="getUniqueId:", ParameterType=new Type[] { typeof(Foundation.NSIndexPath) }, ParameterByRef=new bool[] { false }, ReturnType=typeof(Foundation.NSString))]
    [ProtocolMember (IsRequired=true, IsProperty=false, IsStatic=false, Name="GetEditorLayoutInfo", Selector="getEditorLayoutInfo:", ParameterType=new Type[] { typeof(Foundation.NSIndexPath) }, ParameterByRef=new bool[] { false }, ReturnType=typeof(DevExpress.iOS.DataForm.DataFormEditorLayoutInfo))]
    [ProtocolMember (IsRequired=true, IsProperty=false, IsStatic=false, Name="GetItemsCount", Selector="getItemsCountInGroup:", ParameterType=new Type[] { typeof(string) }, ParameterByRef=new bool[] { false }, ReturnType=typeof(int))]
    [ProtocolMember (IsRequired=false, IsProperty=false, IsStatic=false, Name="ValidateValues", Selector="validateValues:", ParameterType=new Type[] { typeof(Foundation.NSDictionary<Foundation.NSIndexPath, Foundation.NSObject>) }, ParameterByRef=new bool[] { false }, ReturnType=typeof(Foundation.NSDictionary<Foundation.NSIndexPath, Foundation.NSString>))]
    [ProtocolMember (IsRequired=true, IsProperty=false, IsStatic=false, Name="IsPickerSourceUpdated", Selector="isPickerSourceUpdated:", ParameterType=new Type[] { typeof(Foundation.NSIndexPath) }, ParameterByRef=new bool[] { false }, ReturnType=typeof(bool))]
    [ProtocolMember (IsRequired=true, IsProperty=false, IsStatic=false, Name="GetPickerDataSource", Selector="getPickerDataSource:", ParameterType=new Type[] { typeof(Foundation.NSIndexPath) }, ParameterByRef=new bool[] { false }, ReturnType=typeof(Foundation.NSArray))]
    [ProtocolMember (IsRequired=true, IsProperty=true, IsStatic=false, Name="ViewsCount", Selector="viewsCount", GetterSelector="viewsCount", PropertyType=typeof(nint), ArgumentSemantic=ArgumentSemantic.None)]
    [ProtocolMember (IsRequired=true, IsProperty=true, IsStatic=false, Name="GroupsCount", Selector="groupsCount", GetterSelector="groupsCount", PropertyType=typeof(nint), ArgumentSemantic=ArgumentSemantic.None)]
    public unsafe interface IDXDataFormViewProvider : INativeObject, IDisposable {

        [RequiredMember]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        nint ViewsCount {
            [Export ("viewsCount")]
            get {
                // The default getter sends to the native object, so any implementer of `Handle`,
                // including the wrapper, gets a working count without overriding.
                return _GetViewsCount (this);
            }
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static internal nint _GetViewsCount (IDXDataFormViewProvider This)
        {
            // The selector's integer result comes back as a pointer-sized value and is returned
            // directly as `nint`, with no conversion.
            return Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("viewsCount")!);
        }

        [RequiredMember]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        nint GroupsCount {
            [Export ("groupsCount")]
            get {
                return _GetGroupsCount (this);
            }
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static internal nint _GetGroupsCount (IDXDataFormViewProvider This)
        {
            // Same pattern as `_GetViewsCount`, with the `groupsCount` selector.
            return Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("groupsCount")!);
        }

        [RequiredMember]
        [Export ("getGroup:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        DataFormGroupInfo GetGroup (string groupName)
        {
            // A required method with no usable default. Implementers must provide it, and reaching
            // this body throws.
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static internal DataFormGroupInfo _GetGroup (IDXDataFormViewProvider This, string groupName)
        {
            // This static helper mirrors the instance method and throws as well. It is not a
            // working fallback.
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [RequiredMember]
        [Export ("getGroups")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        DataFormGroupInfo[]? GetGroups ()
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static internal DataFormGroupInfo[]? _GetGroups (IDXDataFormViewProvider This)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [RequiredMember]
        [Export ("getEditors:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        DataFormEditorInfo[]? GetEditors (string? groupName)
        {
            // `groupName` is nullable in this signature, yet the wrapper's implementation throws
            // on null.
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static internal DataFormEditorInfo[]? _GetEditors (IDXDataFormViewProvider This, string? groupName)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [RequiredMember]
        [Export ("getEditor:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        DataFormEditorInfo? GetEditor (NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static internal DataFormEditorInfo? _GetEditor (IDXDataFormViewProvider This, NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [RequiredMember]
        [Export ("getGroupName:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        NSString GetGroupName (int index)
        {
            // `index` is an int. The group count is read as `nint`, so a caller iterating over
            // groups must narrow the count.
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static internal NSString _GetGroupName (IDXDataFormViewProvider This, int index)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [RequiredMember]
        [Export ("getUniqueId:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        NSString GetUniqueId (NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static internal NSString _GetUniqueId (IDXDataFormViewProvider This, NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [RequiredMember]
        [Export ("getEditorLayoutInfo:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        DataFormEditorLayoutInfo? GetEditorLayoutInfo (NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static internal DataFormEditorLayoutInfo? _GetEditorLayoutInfo (IDXDataFormViewProvider This, NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [RequiredMember]
        [Export ("getItemsCountInGroup:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        int GetItemsCount (string? groupName)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static internal int _GetItemsCount (IDXDataFormViewProvider This, string? groupName)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [OptionalMember]
        [Export ("validateValues:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        NSDictionary<NSIndexPath, NSString>? ValidateValues (NSDictionary<NSIndexPath, NSObject> values)
        {
            // The only instance default here that does real work. The wrapper has no
            // `ValidateValues` of its own, so calls on wrapped native objects end up here.
            return _ValidateValues (this, values);
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static internal NSDictionary<NSIndexPath, NSString>? _ValidateValues (IDXDataFormViewProvider This, NSDictionary<NSIndexPath, NSObject> values)
        {
            // Throws `ArgumentNullException` for null `values` before the message is sent.
            var __handle0 = values.GetNonNullHandle (nameof (values));
            // Sends straight to `This.Handle` with no superclass path. A zero handle in the reply
            // gives a null dictionary.
            return Runtime.GetNSObject<NSDictionary<NSIndexPath, NSString>> (Messaging.NativeHandle_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("validateValues:")!, __handle0));
        }

        [RequiredMember]
        [Export ("isPickerSourceUpdated:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        bool IsPickerSourceUpdated (NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static internal bool _IsPickerSourceUpdated (IDXDataFormViewProvider This, NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [RequiredMember]
        [Export ("getPickerDataSource:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        NSArray? GetPickerDataSource (NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static internal NSArray? _GetPickerDataSource (IDXDataFormViewProvider This, NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        // Each `DynamicDependency` names a member that the trimmer must keep whenever this
        // interface is kept. The runtime binds these members by selector rather than through
        // visible static calls, so without these entries they could be trimmed away.
        [DynamicDependency ("GetEditor(Foundation.NSIndexPath)")]
        [DynamicDependency ("GetEditorLayoutInfo(Foundation.NSIndexPath)")]
        [DynamicDependency ("GetEditors(System.String)")]
        [DynamicDependency ("GetGroup(System.String)")]
        [DynamicDependency ("GetGroupName(System.Int32)")]
        [DynamicDependency ("GetGroups()")]
        [DynamicDependency ("GetItemsCount(System.String)")]
        [DynamicDependency ("GetPickerDataSource(Foundation.NSIndexPath)")]
        [DynamicDependency ("GetUniqueId(Foundation.NSIndexPath)")]
        [DynamicDependency ("GroupsCount")]
        [DynamicDependency ("IsPickerSourceUpdated(Foundation.NSIndexPath)")]
        [DynamicDependency ("ValidateValues(Foundation.NSDictionary{Foundation.NSIndexPath,Foundation.NSObject})")]
        [DynamicDependency ("ViewsCount")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        unsafe static IDXDataFormViewProvider ()
        {
            // The attributes above are the only reason this static constructor exists. The body
            // does nothing that matters.
            GC.KeepAlive (null);
        }
    }

    /// <summary>
    /// Offers `ValidateValues` as a static extension call that always messages the native object
    /// directly, whatever managed implementation the object has.
    /// </summary>
    public static unsafe class DXDataFormViewProvider_Extensions {

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public static NSDictionary<NSIndexPath, NSString>? ValidateValues (this IDXDataFormViewProvider This, NSDictionary<NSIndexPath, NSObject> values)
        {
            // A null `values` throws before any native call, the same as in the interface helper.
            var __handle0 = values.GetNonNullHandle (nameof (values));
            return Runtime.GetNSObject<NSDictionary<NSIndexPath, NSString>> (Messaging.NativeHandle_objc_msgSend_NativeHandle (This.Handle, Selector.GetHandle ("validateValues:")!, __handle0));
        }
    }

    /// <summary>
    /// Instances are created by the runtime from the wrapper type named in the `Protocol`
    /// attribute. The class holds only the native handle and keeps no managed state.
    /// </summary>
    sealed unsafe class DXDataFormViewProviderWrapper : BaseWrapper, IDXDataFormViewProvider {

        /// <summary>
        /// `owns` goes to `BaseWrapper`, which decides whether this wrapper holds a reference on
        /// the native object. `Preserve(Conditional = true)` keeps this constructor whenever the
        /// type survives trimming, because the runtime invokes it without a static call.
        /// </summary>
        [Preserve (Conditional = true)]
        public DXDataFormViewProviderWrapper (NativeHandle handle, bool owns)
            : base (handle, owns)
        {
        }

        [Export ("getGroup:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public DataFormGroupInfo GetGroup (string groupName)
        {
            // Passing null throws `ArgumentNullException`, so a null name never reaches native
            // code.
            if (groupName is null)
                ThrowHelper.ThrowArgumentNullException (nameof (groupName));
            // Creates a native string for the call, and the three steps that follow are
            // order-dependent. For example, for "Main" a native copy of "Main" is made,
            // `getGroup:` is sent with it, the result is wrapped as `DataFormGroupInfo`, and only
            // then is the copy released.
            var __handle1 = CFString.CreateNative (groupName);
            var __ret = Runtime.GetNSObject<DataFormGroupInfo> (Messaging.NativeHandle_objc_msgSend_NativeHandle (Handle, Selector.GetHandle ("getGroup:")!, __handle1));
            // Release happens after `__ret` is obtained. If the call above throws, this line is
            // never reached.
            CFString.ReleaseNative (__handle1);
            return __ret;
        }

        [Export ("getGroups")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public DataFormGroupInfo[] GetGroups ()
        {
            // `CFArray.ArrayFromHandle` turns the returned native array into a managed
            // `DataFormGroupInfo[]`, one element per native entry. The `!` only silences the
            // nullable warning, so a nil reply still yields null.
            return CFArray.ArrayFromHandle<DevExpress.iOS.DataForm.DataFormGroupInfo> (Messaging.NativeHandle_objc_msgSend (Handle, Selector.GetHandle ("getGroups")!))!;
        }

        [Export ("getEditors:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public DataFormEditorInfo[] GetEditors (string? groupName)
        {
            // Null is rejected even though the parameter type allows it.
            if (groupName is null)
                ThrowHelper.ThrowArgumentNullException (nameof (groupName));
            var __handle1 = CFString.CreateNative (groupName);
            // Same create, send, release order as `GetGroup`, with the native array converted to
            // `DataFormEditorInfo[]` before the string is released.
            var __ret = CFArray.ArrayFromHandle<DevExpress.iOS.DataForm.DataFormEditorInfo> (Messaging.NativeHandle_objc_msgSend_NativeHandle (Handle, Selector.GetHandle ("getEditors:")!, __handle1));
            CFString.ReleaseNative (__handle1);
            return __ret!;
        }

        [Export ("getEditor:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public DataFormEditorInfo GetEditor (NSIndexPath path)
        {
            // A null `path` throws `ArgumentNullException`. Otherwise the index path's own native
            // handle is passed as is, with no copy or release.
            var __handle1 = path.GetNonNullHandle (nameof (path));
            return Runtime.GetNSObject<DataFormEditorInfo> (Messaging.NativeHandle_objc_msgSend_NativeHandle (Handle, Selector.GetHandle ("getEditor:")!, __handle1))!;
        }

        [Export ("getGroupName:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public NSString GetGroupName (int index)
        {
            // The int index is passed by value using the int-argument `msgSend` overload.
            return Runtime.GetNSObject<NSString> (Messaging.NativeHandle_objc_msgSend_int (Handle, Selector.GetHandle ("getGroupName:")!, index))!;
        }

        [Export ("getUniqueId:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public NSString GetUniqueId (NSIndexPath path)
        {
            var __handle1 = path.GetNonNullHandle (nameof (path));
            return Runtime.GetNSObject<NSString> (Messaging.NativeHandle_objc_msgSend_NativeHandle (Handle, Selector.GetHandle ("getUniqueId:")!, __handle1))!;
        }

        [Export ("getEditorLayoutInfo:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public DataFormEditorLayoutInfo GetEditorLayoutInfo (NSIndexPath path)
        {
            var __handle1 = path.GetNonNullHandle (nameof (path));
            // The return type here is non-nullable, unlike the interface's nullable
            // `GetEditorLayoutInfo`, and `!` suppresses the warning.
            return Runtime.GetNSObject<DataFormEditorLayoutInfo> (Messaging.NativeHandle_objc_msgSend_NativeHandle (Handle, Selector.GetHandle ("getEditorLayoutInfo:")!, __handle1))!;
        }

        [Export ("getItemsCountInGroup:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int GetItemsCount (string? groupName)
        {
            if (groupName is null)
                ThrowHelper.ThrowArgumentNullException (nameof (groupName));
            var __handle1 = CFString.CreateNative (groupName);
            // The int result comes back from native code by value, so no object wrapping is
            // needed. The temporary string is released right after.
            var __ret = Messaging.int_objc_msgSend_NativeHandle (Handle, Selector.GetHandle ("getItemsCountInGroup:")!, __handle1);
            CFString.ReleaseNative (__handle1);
            return __ret;
        }

        [Export ("isPickerSourceUpdated:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool IsPickerSourceUpdated (NSIndexPath path)
        {
            var __handle1 = path.GetNonNullHandle (nameof (path));
            // The native boolean arrives as a byte, and any non-zero value becomes true.
            return Messaging.bool_objc_msgSend_NativeHandle (Handle, Selector.GetHandle ("isPickerSourceUpdated:")!, __handle1) != 0;
        }

        [Export ("getPickerDataSource:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public NSArray GetPickerDataSource (NSIndexPath path)
        {
            var __handle1 = path.GetNonNullHandle (nameof (path));
            // Returns the native array as an untyped `NSArray` with no element conversion. The
            // element types are set by the native implementation.
            return Runtime.GetNSObject<NSArray> (Messaging.NativeHandle_objc_msgSend_NativeHandle (Handle, Selector.GetHandle ("getPickerDataSource:")!, __handle1))!;
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public nint ViewsCount {
            [Export ("viewsCount")]
            get {
                // Reads the count directly from the wrapped object, the same as the interface's
                // default getter.
                return Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("viewsCount")!);
            }
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public nint GroupsCount {
            [Export ("groupsCount")]
            get {
                return Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("groupsCount")!);
            }
        }
    }
}
