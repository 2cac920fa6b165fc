/*
 * Exposes a native Objective-C data-form provider object to C# as a subclassable managed class.
 * Managed code overrides the virtual members to supply groups, editors, layout and picker data
 * when native code asks for them. The base bodies of every member except `ValidateValues` throw,
 * so an override must not call base. Each constructor sets `IsDirectBinding` first, because
 * `ValidateValues` and the `init` constructor use it to choose between sending a message to the
 * object itself and sending it to the native superclass.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;
using CoreGraphics;
using UIKit;
#nullable enable

namespace DevExpress.iOS.DataForm {
    /// <summary>
    /// Binds this managed type to the existing native class and protocol named
    /// "DXDataFormViewProvider", so native callers see overrides of the exported selectors.
    /// </summary>
    [Protocol (Name="DXDataFormViewProvider")]
    [Register ("DXDataFormViewProvider", true)]
    public unsafe class DXDataFormViewProvider : NSObject, IDXDataFormViewProvider {
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("init")]
        public DXDataFormViewProvider () : base (NSObjectFlag.Empty)
        {
            // True only when the runtime type is this binding class itself. For a user subclass it
            // is false, so calls go to the native superclass rather than re-entering the managed
            // override.
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                // `NSObjectFlag.Empty` skipped native allocation in the base constructor. The
                // handle returned by `init` becomes this object's native counterpart, and a
                // subclass instead sends `init` to its superclass.
                InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
            } else {
                InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
            }
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected DXDataFormViewProvider (NSObjectFlag t) : base (t)
        {
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected internal DXDataFormViewProvider (NativeHandle handle) : base (handle)
        {
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle ("DXDataFormViewProvider");
        public override NativeHandle ClassHandle { get { return class_ptr; } }

        [Export ("getEditor:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual DataFormEditorInfo? GetEditor (NSIndexPath path)
        {
            // Required protocol member. Native code reaches the subclass override through the
            // exported selector, and calling this base body throws.
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [Export ("getEditorLayoutInfo:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual DataFormEditorLayoutInfo? GetEditorLayoutInfo (NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [Export ("getEditors:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual DataFormEditorInfo[]? GetEditors (string? groupName)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [Export ("getGroup:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual DataFormGroupInfo GetGroup (string groupName)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [Export ("getGroupName:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual NSString GetGroupName (int index)
        {
            // `index` is passed as a plain int.
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [Export ("getGroups")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual DataFormGroupInfo[]? GetGroups ()
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [Export ("getItemsCountInGroup:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual int GetItemsCount (string? groupName)
        {
            // Returns an int, while `GroupsCount` and `ViewsCount` are `nint`.
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [Export ("getPickerDataSource:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual NSArray? GetPickerDataSource (NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [Export ("getUniqueId:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual NSString GetUniqueId (NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [Export ("isPickerSourceUpdated:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool IsPickerSourceUpdated (NSIndexPath path)
        {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [Export ("validateValues:")]
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual NSDictionary<NSIndexPath, NSString>? ValidateValues (NSDictionary<NSIndexPath, NSObject> values)
        {
            // A null `values` throws `ArgumentNullException` before any message is sent.
            var __handle0 = values.GetNonNullHandle (nameof (values));
            if (IsDirectBinding) {
                // A null native result maps to a null managed dictionary, as the nullable return
                // type allows.
                return Runtime.GetNSObject<NSDictionary<NSIndexPath, NSString>> (Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("validateValues:")!, __handle0));
            } else {
                return Runtime.GetNSObject<NSDictionary<NSIndexPath, NSString>> (Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("validateValues:")!, __handle0));
            }
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual nint GroupsCount {
            [Export ("groupsCount")]
            get {
                // Read-only property. An override must supply the getter, because the base getter
                // throws.
                throw new You_Should_Not_Call_base_In_This_Method ();
            }
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual nint ViewsCount {
            [Export ("viewsCount")]
            get {
                throw new You_Should_Not_Call_base_In_This_Method ();
            }
        }
    }
}
