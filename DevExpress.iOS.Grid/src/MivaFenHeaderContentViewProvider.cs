/*
 * Exposes the text settings of a native header content object as managed properties: caption,
 * font, line break mode, alignment, color and decorations. Each getter and setter sends one
 * accessor selector. Every constructor sets IsDirectBinding first, and every accessor reads it to
 * choose a direct send on Handle or a super send on SuperHandle. No value is cached in managed
 * code: each read is a new message, and object getters give null when the native value is nil.
 */
using Foundation;
using ObjCRuntime;
using System;
using System.ComponentModel;

namespace DevExpress.iOS.Grid {
    /// <summary>
    /// Managed proxy for the native MivaFenHeaderContentViewProvider class, which holds a header's
    /// caption and text styling.
    /// </summary>
    [Register("MivaFenHeaderContentViewProvider", true)]
    public class MivaFenHeaderContentViewProvider : NSObject {
        /// <summary>
        /// Looked up once from the native class name and shared by every instance.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle("MivaFenHeaderContentViewProvider");

        /// <summary>
        /// Makes the runtime allocate and message instances as MivaFenHeaderContentViewProvider
        /// rather than as plain NSObject.
        /// </summary>
        public override NativeHandle ClassHandle { get { return class_ptr; } }

        /// <summary>
        /// Allocates through the base NSObjectFlag constructor and sends init as the only
        /// initializer. InitializeHandle keeps the pointer that init returns and fails, naming the
        /// selector, if it is nil.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public MivaFenHeaderContentViewProvider() : base(NSObjectFlag.Empty) {
            // Set before any message, and true only for this exact binding assembly. A subclass
            // declared elsewhere therefore routes its calls through SuperHandle to the native
            // implementation and does not re-enter its own override.
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            } else {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        /// <summary>
        /// For subclasses that send their own initializer; only the binding mode is recorded here.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected MivaFenHeaderContentViewProvider(NSObjectFlag t) : base(t) {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        /// <summary>
        /// Wraps an existing native instance without sending it any message.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal MivaFenHeaderContentViewProvider(NativeHandle handle) : base(handle) {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        /// <summary>
        /// Reading returns the wrapper for the native NSString, or null when the native getter
        /// returns nil.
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
                // Null is refused before any message, so this setter cannot send nil for the
                // caption.
                var arg0 = value?.GetNonNullHandle(nameof(value)) ?? throw new System.ArgumentNullException(nameof(value));
                if (IsDirectBinding) {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setCaption:"), arg0);
                } else {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setCaption:"), arg0);
                }
            }
        }

        /// <summary>
        /// Unlike the setters of Caption and TextColor, this setter accepts null.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual UIKit.UIFont Font {
            [Export("font")]
            get {
                if (IsDirectBinding) {
                    return Runtime.GetNSObject<UIKit.UIFont>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("font")));
                } else {
                    return Runtime.GetNSObject<UIKit.UIFont>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("font")));
                }
            }
            [Export("setFont:")]
            set {
                // GetHandle maps null to a zero handle, so assigning null sends nil to setFont:.
                var arg0 = value.GetHandle();
                if (IsDirectBinding) {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setFont:"), arg0);
                } else {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setFont:"), arg0);
                }
            }
        }

        /// <summary>
        /// The getter reads a pointer-sized integer, widens it to long and casts it to the enum. A
        /// native 2 becomes (UILineBreakMode)2, with no check that the value is a defined member.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual UIKit.UILineBreakMode LineBreakMode {
            [Export("lineBreakMode")]
            get {
                if (IsDirectBinding) {
                    return (UIKit.UILineBreakMode)(long)global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("lineBreakMode"));
                } else {
                    return (UIKit.UILineBreakMode)(long)global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("lineBreakMode"));
                }
            }
            [Export("setLineBreakMode:")]
            set {
                if (IsDirectBinding) {
                    // The setter narrows the enum to int before sending it; every defined
                    // UILineBreakMode member fits, so its number arrives unchanged.
                    global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("setLineBreakMode:"), (int)value);
                } else {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("setLineBreakMode:"), (int)value);
                }
            }
        }

        /// <summary>
        /// Converted the same way as LineBreakMode: read as a native integer and cast, and written
        /// after narrowing to int.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual UIKit.UITextAlignment TextAlignment {
            [Export("textAlignment")]
            get {
                if (IsDirectBinding) {
                    return (UIKit.UITextAlignment)(long)global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("textAlignment"));
                } else {
                    return (UIKit.UITextAlignment)(long)global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("textAlignment"));
                }
            }
            [Export("setTextAlignment:")]
            set {
                if (IsDirectBinding) {
                    global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("setTextAlignment:"), (int)value);
                } else {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("setTextAlignment:"), (int)value);
                }
            }
        }

        /// <summary>
        /// This setter refuses null, where the Font setter allows it.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual UIKit.UIColor TextColor {
            [Export("textColor")]
            get {
                if (IsDirectBinding) {
                    return Runtime.GetNSObject<UIKit.UIColor>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("textColor")));
                } else {
                    return Runtime.GetNSObject<UIKit.UIColor>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("textColor")));
                }
            }
            [Export("setTextColor:")]
            set {
                // GetNonNullHandle also throws when the color wrapper's handle is zero, as after
                // Dispose, so a disposed color cannot be passed.
                var arg0 = value?.GetNonNullHandle(nameof(value)) ?? throw new System.ArgumentNullException(nameof(value));
                if (IsDirectBinding) {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setTextColor:"), arg0);
                } else {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setTextColor:"), arg0);
                }
            }
        }

        /// <summary>
        /// Kept as a raw 64-bit number rather than an enum, so the managed side applies no mapping
        /// or validation. For example, 3 is sent as 3, and a read returns whatever number the
        /// native object holds.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual long TextDecorations {
            [Export("textDecorations")]
            get {
                if (IsDirectBinding) {
                    // No conversion step: Int64_objc_msgSend already returns the 64-bit value the
                    // getter needs.
                    return global::ApiDefinition.Messaging.Int64_objc_msgSend(this.Handle, Selector.GetHandle("textDecorations"));
                } else {
                    return global::ApiDefinition.Messaging.Int64_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("textDecorations"));
                }
            }
            [Export("setTextDecorations:")]
            set {
                if (IsDirectBinding) {
                    global::ApiDefinition.Messaging.void_objc_msgSend_Int64(this.Handle, Selector.GetHandle("setTextDecorations:"), value);
                } else {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_Int64(this.SuperHandle, Selector.GetHandle("setTextDecorations:"), value);
                }
            }
        }
    }
}
