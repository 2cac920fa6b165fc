/*
 * Wraps a native Objective-C class of the same name so C# code can read and set three layout
 * values for one editor: its index within a row, whether a line break follows it, and how many
 * rows it spans. Each property accessor forwards to the native getter or setter through an
 * Objective-C message and keeps no managed state. Every constructor first sets IsDirectBinding,
 * which decides whether later messages go to Handle or to SuperHandle.
 */
using System.ComponentModel;
using ApiDefinition;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
namespace DevExpress.iOS.DataForm {
    /// <summary>
    /// The true argument ties this managed type to an already existing native class of this name.
    /// </summary>
    [Foundation.RegisterAttribute("DataFormEditorLayoutInfo", true)]
    public class DataFormEditorLayoutInfo : NSObject {
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        private static readonly NativeHandle class_ptr = Class.GetHandle("DataFormEditorLayoutInfo");
        public override NativeHandle ClassHandle { get { return class_ptr; } }
        
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [Export("init")]
        public DataFormEditorLayoutInfo() : base (NSObjectFlag.Empty) {
            // True only when the runtime type is declared in the same assembly as Messaging; a
            // managed subclass from another assembly gets false.
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                // With direct binding, init is sent to the object itself, and the returned pointer
                // becomes this wrapper's Handle.
                InitializeHandle (Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("init")), "init");
            } else {
                // For a subclass, init goes through SuperHandle to the native superclass
                // implementation.
                InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
            }
        }
        
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DataFormEditorLayoutInfo (NSObjectFlag t) : base (t)
        {
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }

        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DataFormEditorLayoutInfo (NativeHandle handle) : base (handle)
        {
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }
        
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual int IndexInRow {
            [Export("indexInRow")]
            get {
                // The same branch recurs in each accessor below: Handle for direct binding,
                // SuperHandle for subclasses.
                if (IsDirectBinding) {
                    return Messaging.int_objc_msgSend (Handle, Selector.GetHandle ("indexInRow"));
                }
                else {
                    return Messaging.int_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("indexInRow"));
                }
            }
            [Export("setIndexInRow:")]
            set {
                if (IsDirectBinding) {
                    // The value is passed unchanged, with no range check on the managed side.
                    Messaging.void_objc_msgSend_int (Handle, Selector.GetHandle ("setIndexInRow:"), value);
                } else {
                    Messaging.void_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setIndexInRow:"), value);
                }
            }
        }
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool LineBreakAfter {
            [Export("lineBreakAfter")]
            get {
                if (IsDirectBinding) {
                    // The native BOOL arrives as a byte, and any nonzero value maps to true.
                    return Messaging.bool_objc_msgSend (Handle, Selector.GetHandle ("lineBreakAfter")) != 0;
                }
                else {
                    return Messaging.bool_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("lineBreakAfter")) != 0;
                }
            }
            [Export("setLineBreakAfter:")]
            set {
                if (IsDirectBinding) {
                    // Converts true to 1 and false to 0, because the native setter takes a
                    // byte-sized BOOL.
                    Messaging.void_objc_msgSend_bool (Handle, Selector.GetHandle ("setLineBreakAfter:"), value ? (byte) 1 : (byte) 0);
                } else {
                    Messaging.void_objc_msgSendSuper_bool (SuperHandle, Selector.GetHandle ("setLineBreakAfter:"), value ? (byte) 1 : (byte) 0);
                }
            }
        }
        [BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual int RowSpan {
            [Export("rowSpan")]
            get {
                if (IsDirectBinding) {
                    return Messaging.int_objc_msgSend (Handle, Selector.GetHandle ("rowSpan"));
                }
                else {
                    return Messaging.int_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("rowSpan"));
                }
            }
            [Export("setRowSpan:")]
            set {
                if (IsDirectBinding) {
                    // No managed validation is done, so a value such as 0 or -1 reaches the native
                    // setter as given.
                    Messaging.void_objc_msgSend_int (Handle, Selector.GetHandle ("setRowSpan:"), value);
                } else {
                    Messaging.void_objc_msgSendSuper_int (SuperHandle, Selector.GetHandle ("setRowSpan:"), value);
                }
            }
        }
    }
}
