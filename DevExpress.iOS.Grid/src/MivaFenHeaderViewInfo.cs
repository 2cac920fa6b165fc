/*
 * Describes one grid header cell to the native grid: its caption, field name, sort order and a
 * content provider. Each is a managed property whose accessors send one Objective-C selector. The
 * class extends MivaFenCellViewInfoBase, and every constructor sets IsDirectBinding before any
 * accessor uses it to pick a direct or a super send. The three object setters refuse null, while
 * SortOrder is an int sent as is.
 */
using Foundation;
using ObjCRuntime;
using System;
using System.ComponentModel;

namespace DevExpress.iOS.Grid {
    /// <summary>
    /// Managed proxy for the native MivaFenHeaderViewInfo, a cell view info holding a header's
    /// caption, field name, sort order and content provider.
    /// </summary>
    [Register("MivaFenHeaderViewInfo", true)]
    public class MivaFenHeaderViewInfo : MivaFenCellViewInfoBase {
        /// <summary>
        /// Resolved once from the native class name and shared by all instances.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle("MivaFenHeaderViewInfo");

        /// <summary>
        /// Overrides the base class handle so messages go to MivaFenHeaderViewInfo and not to
        /// MivaFenCellViewInfoBase.
        /// </summary>
        public override NativeHandle ClassHandle { get { return class_ptr; } }

        /// <summary>
        /// Builds a new native header view info by sending init, whose result InitializeHandle
        /// adopts; a nil result makes it fail, naming the selector.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public MivaFenHeaderViewInfo() : base(NSObjectFlag.Empty) {
            // Set before any message, and true only when the runtime type lives in the binding
            // assembly. A subclass from elsewhere then reaches the native methods through
            // SuperHandle instead of through its own overrides.
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            } else {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        /// <summary>
        /// Hands the flag to the base type and records only the binding mode, leaving the native
        /// initializer to a subclass.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected MivaFenHeaderViewInfo(NSObjectFlag t) : base(t) {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        /// <summary>
        /// Wraps a native header view info that already exists, such as one returned from a native
        /// getter.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal MivaFenHeaderViewInfo(NativeHandle handle) : base(handle) {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        /// <summary>
        /// Read as an NSString wrapper, which is null when the native getter returns nil.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual Foundation.NSString Caption {
            [Export("caption")]
            get {
                if (IsDirectBinding) {
                    return Runtime.GetNSObject<Foundation.NSString>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("caption")));
                } else {
                    return Runtime.GetNSObject<Foundation.NSString>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("caption")));
                }
            }
            [Export("setCaption:")]
            set {
                // Null, or a wrapper whose handle is zero, throws before any message is sent.
                var arg0 = value?.GetNonNullHandle(nameof(value)) ?? throw new System.ArgumentNullException(nameof(value));
                if (IsDirectBinding) {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setCaption:"), arg0);
                } else {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setCaption:"), arg0);
                }
            }
        }

        /// <summary>
        /// Typed as plain NSObject: Runtime.GetNSObject picks the wrapper type from the object's
        /// registered native class, so callers cast to the type they expect.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual Foundation.NSObject ContentViewProvider {
            [Export("contentViewProvider")]
            get {
                if (IsDirectBinding) {
                    return Runtime.GetNSObject(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("contentViewProvider")));
                } else {
                    return Runtime.GetNSObject(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("contentViewProvider")));
                }
            }
            [Export("setContentViewProvider:")]
            set {
                // The provider must be non-null; this property cannot set nil.
                var arg0 = value?.GetNonNullHandle(nameof(value)) ?? throw new System.ArgumentNullException(nameof(value));
                if (IsDirectBinding) {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setContentViewProvider:"), arg0);
                } else {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setContentViewProvider:"), arg0);
                }
            }
        }

        /// <summary>
        /// Handles null the same way as Caption in both directions.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual Foundation.NSString FieldName {
            [Export("fieldName")]
            get {
                if (IsDirectBinding) {
                    return Runtime.GetNSObject<Foundation.NSString>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("fieldName")));
                } else {
                    return Runtime.GetNSObject<Foundation.NSString>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("fieldName")));
                }
            }
            [Export("setFieldName:")]
            set {
                var arg0 = value?.GetNonNullHandle(nameof(value)) ?? throw new System.ArgumentNullException(nameof(value));
                if (IsDirectBinding) {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setFieldName:"), arg0);
                } else {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setFieldName:"), arg0);
                }
            }
        }

        /// <summary>
        /// A 32-bit integer passed both ways with no managed range check or mapping. For example,
        /// setting -1 sends -1, and the native object decides what it means.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual int SortOrder {
            [Export("sortOrder")]
            get {
                if (IsDirectBinding) {
                    // Unlike the object properties, no wrapper lookup happens: the int comes
                    // straight back from the message.
                    return global::ApiDefinition.Messaging.int_objc_msgSend(this.Handle, Selector.GetHandle("sortOrder"));
                } else {
                    return global::ApiDefinition.Messaging.int_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("sortOrder"));
                }
            }
            [Export("setSortOrder:")]
            set {
                if (IsDirectBinding) {
                    global::ApiDefinition.Messaging.void_objc_msgSend_int(this.Handle, Selector.GetHandle("setSortOrder:"), value);
                } else {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_int(this.SuperHandle, Selector.GetHandle("setSortOrder:"), value);
                }
            }
        }
    }
}
