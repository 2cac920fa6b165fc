using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ApiDefinition;
using Foundation;
using ObjCRuntime;
using UIKit;
namespace DevExpress.iOS.Editors
{
    /// <summary>
    /// Binds the native token editor, which builds on the combo box editor.
    /// </summary>
    [Register("DXTokenEdit", true)]
    public class DXTokenEdit : DevExpress.iOS.Editors.DXComboBoxEdit
    {
        /// <summary>
        /// Managed reference to the weakly held native input editor, so its wrapper survives while
        /// native code still uses it.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        object __mt_WeakInputEditor_var;
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle("DXTokenEdit");
        public override NativeHandle ClassHandle { get { return class_ptr; } }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
    	[Export("init")]
        public DXTokenEdit() : base(NSObjectFlag.Empty)
    	{
    		// Managed subclasses go through objc_msgSendSuper so their overrides are respected.
    		IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
    		if (IsDirectBinding) {
    			InitializeHandle(Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
    		} else {
    			InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
    		}
    	}
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [DesignatedInitializer]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
    	[Export("initWithCoder:")]
        public DXTokenEdit(NSCoder coder) : base(NSObjectFlag.Empty)
    	{
    		// coder must not be null; its Handle is read before the native call.
    		IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
    		if (IsDirectBinding) {
    			InitializeHandle(Messaging.IntPtr_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
    		} else {
    			InitializeHandle(Messaging.IntPtr_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
    		}
    	}
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXTokenEdit (NSObjectFlag t) : base (t)
        {
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXTokenEdit (NativeHandle handle) : base (handle)
        {
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }
        // @property (nonatomic, weak) id<DXTokensInputEditor> inputEditor;
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public DXTokensInputEditor InputEditor {
            get {
                // Returns null if the native input editor does not implement the protocol
                // interface.
                return WeakInputEditor as DXTokensInputEditor;
            }
            set {
        		// Only NSObject instances can be passed to native code; null clears the input
        		// editor.
        		var o = value as NSObject;
                if (value != null && o == null) {
            	    throw new ArgumentException("The object passed of type " + value.GetType () + " does not derive from NSObject");
                } else {
            	    WeakInputEditor = o;
                }
        		
            }
        }
        // -(void) didInnerEditorFocusChanged:(BOOL)focused;
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("didInnerEditorFocusChanged:")]
        public virtual void DidInnerEditorFocusChanged(bool focused)
        {
            // Sends the inner editor's focus state to the native token editor; the bool travels as
            // a 0/1 byte.
            if (IsDirectBinding) {
                Messaging.void_objc_msgSend_bool(this.Handle, Selector.GetHandle("didInnerEditorFocusChanged:"), (byte)(focused ? 1 : 0));
            } else {
                Messaging.void_objc_msgSendSuper_bool(this.SuperHandle, Selector.GetHandle("didInnerEditorFocusChanged:"), (byte)(focused ? 1 : 0));
            }
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual NSObject WeakInputEditor {
            [Export("inputEditor", ArgumentSemantic.Weak)]
            get {
                NSObject ret;
                if (IsDirectBinding) {
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("inputEditor")));
                } else {
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("inputEditor")));
                }
                // Keeps this wrapper alive because it now holds a managed reference.
                this.MarkDirty();
                __mt_WeakInputEditor_var = ret;
                return ret;
            }
            [Export("setInputEditor:", ArgumentSemantic.Weak)]
            set {
                // A null value sends a zero handle, which clears the native property.
                var handle = (value) == null ? NativeHandle.Zero : value.Handle;
                if (IsDirectBinding) {
                    Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setInputEditor:"), handle);
                } else {
                    Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setInputEditor:"), handle);
                }
                this.MarkDirty();
                // The strong managed copy is needed because the native side only holds it weakly.
                __mt_WeakInputEditor_var = (value);
            }
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        protected override void Dispose(bool disposing)
        {
            // The cached input editor is released only after the native handle has been cleared.
            base.Dispose(disposing);
            if (Handle == IntPtr.Zero) {
        	    this.__mt_WeakInputEditor_var = null;
            }
        }
        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors.</summary>
        public static DXTokenEditAppearance Appearance {
            get {
                // Each access creates a new proxy; styling applies to DXTokenEdit instances
                // created later.
                return new DXTokenEditAppearance(Messaging.IntPtr_objc_msgSend(class_ptr, Selector.GetHandle("appearance")));
            }
        }
        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors of the specified class.</summary>
        /// <typeparam name="T">The class type to be considered as a search parameter.</typeparam>
        /// <returns>An appearance proxy that can be used to modify DevExpress controls of the specified class.</returns>
        public static DXTokenEditAppearance GetAppearance<T>() where T : DXTokenEdit {
            // Targets only T's native class.
            return new DXTokenEditAppearance(Messaging.IntPtr_objc_msgSend(Class.GetHandle(typeof(T)), Selector.GetHandle("appearance")));
        }
        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors when used in containers matching the specific pattern.</summary>
        /// <param name="containers">An array of classes - the hierarchy of containers in which an instance of the current class should be contained to accept the customizations.</param>
        /// <returns>An appearance proxy that can be used to modify DevExpress controls in specific containers.</returns>
        public static DXTokenEditAppearance AppearanceWhenContainedIn(params System.Type[] containers) {
            return new DXTokenEditAppearance(UIKit.UIAppearance.GetAppearance(class_ptr, containers));
        }
        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors when used with the specified trait collections.</summary>
        /// <param name="traits">The matching trait collections.</param>
        /// <returns>An appearance proxy that can be used to modify DevExpress controls when used with the specified trait collections.</returns>
        public static DXTokenEditAppearance GetAppearance(UITraitCollection traits) {
            return new DXTokenEditAppearance(UIKit.UIAppearance.GetAppearance(class_ptr, traits));
        }
        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors when used with the specified trait collections and contained in parent containers matching the specific pattern.</summary>
        /// <param name="traits">The matching trait collections.</param>
        /// <param name="containers">An array of classes - the hierarchy of containers in which an instance of the current class should be contained to accept the customizations.</param>
        /// <returns>An appearance proxy that can be used to modify DevExpress controls when used with the specified trait collections.</returns>
        public static DXTokenEditAppearance GetAppearance(UITraitCollection traits, params System.Type[] containers) {
            return new DXTokenEditAppearance(UIKit.UIAppearance.GetAppearance(class_ptr, traits, containers));
        }
        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors when used with the specified trait collections.</summary>
        /// <param name="traits">The matching trait collections.</param>
        /// <typeparam name="T">The class type to be considered as a search parameter.</typeparam>
        /// <returns>An appearance proxy that can be used to modify DevExpress controls when used with the specified trait collections.</returns>
        public static DXTokenEditAppearance GetAppearance<T>(UITraitCollection traits) where T : DXTokenEdit {
            return new DXTokenEditAppearance(UIKit.UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits));
        }
        /// <summary>An appearance proxy used to customize the visual appearance of DevExpress editors when used with the specified trait collections and contained in parent containers matching the specific pattern.</summary>
        /// <param name="traits">The matching trait collections.</param>
        /// <param name="containers">An array of classes - the hierarchy of containers in which an instance of the current class should be contained to accept the customizations.</param>
        /// <typeparam name="T">The class type to be considered as a search parameter.</typeparam>
        /// <returns>An appearance proxy that can be used to modify DevExpress controls when used with the specified trait collections.</returns>
        public static DXTokenEditAppearance GetAppearance<T>(UITraitCollection traits, params System.Type[] containers) where T : DXTokenEdit {
            return new DXTokenEditAppearance(UIKit.UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits, containers));
        }
        /// <summary>
        /// Nested so typed proxies also reach the combo box styling members.
        /// </summary>
        public class DXTokenEditAppearance : DevExpress.iOS.Editors.DXComboBoxEdit.DXComboBoxEditAppearance {
            protected internal DXTokenEditAppearance (IntPtr handle) : base (handle) {}
        }
    }

}
