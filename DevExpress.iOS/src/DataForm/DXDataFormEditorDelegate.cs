/*
 * Binds the native DXDataFormEditorDelegate protocol, through which an editor view reports a value
 * change or a change of focus. The interface lists the two required selectors. The internal
 * wrapper forwards those calls to a native object that adopts the protocol.
 * DXDataFormEditorDelegate is the class managed code subclasses and overrides. Because that class
 * derives from UIView, it also supports archive-based initialization and the usual UIAppearance
 * entry points, each of which wraps the native proxy in the nested appearance type. Both callback
 * bodies throw, so a subclass must override both.
 */
namespace DevExpress.iOS.DataForm {
    using System;
	using System.ComponentModel;
	using Foundation;
	using CoreGraphics;
	using ObjCRuntime;
	using DevExpress.iOS;
	using UIKit;
    using Foundation;
    using ObjCRuntime;
    using CoreGraphics;
    using DevExpress.iOS;
    using UIKit;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using ApiDefinition;

    /// <summary>
    /// Both selectors are required. valueChangedForEditor: takes one view, and
    /// editor:changedFocusedTo: takes a view plus a bool.
    /// </summary>
    [Protocol(Name = "DXDataFormEditorDelegate", WrapperType = typeof(DXDataFormEditorDelegateWrapper))]
    [ProtocolMember(Selector = @"valueChangedForEditor:", Name = @"ValueChanged", IsRequired = true, IsProperty = false, IsStatic = false, ParameterType = new Type []{
    typeof(UIView)}
    , ParameterByRef = new bool []{
    false}
    )]
    [ProtocolMember(Selector = @"editor:changedFocusedTo:", Name = @"FocusChanged", IsRequired = true, IsProperty = false, IsStatic = false, ParameterType = new Type []{
    typeof(UIView), typeof(bool)}
    , ParameterByRef = new bool []{
    false, false}
    )]
    public interface IDXDataFormEditorDelegate : INativeObject, IDisposable {
        // Throws if reached; an implementer supplies the body and receives the editor view.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("valueChangedForEditor:"), RequiredMember]
        public void ValueChanged(UIView editor) {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void  _ValueChanged(IDXDataFormEditorDelegate This, UIView editor){
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        // A single handler covers both directions of a focus change, with the bool telling them
        // apart.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("editor:changedFocusedTo:"), RequiredMember]
        public void FocusChanged(UIView editor, bool isFocused) {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void  _FocusChanged(IDXDataFormEditorDelegate This, UIView editor, bool isFocused){
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        // Keeps both selector-reached methods from being trimmed; the body does nothing.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [DynamicDependency("FocusChanged(UIKit.UIView,System.Boolean)")]
        [DynamicDependency("ValueChanged(UIKit.UIView)")]
        static IDXDataFormEditorDelegate(){
            GC.KeepAlive(null);
        }
    }

    /// <summary>
    /// Forwards both callbacks to a native object that has no managed subclass, sending each one as
    /// a message to Handle.
    /// </summary>
    internal sealed class DXDataFormEditorDelegateWrapper : BaseWrapper, IDXDataFormEditorDelegate {
        [Preserve(Conditional = true)]
        public DXDataFormEditorDelegateWrapper(NativeHandle handle, bool owns) : base (handle, owns){
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("valueChangedForEditor:")]
        public void ValueChanged(UIView editor) {
            Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle ("valueChangedForEditor:"), editor.GetNonNullHandle (nameof(editor)));
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("editor:changedFocusedTo:")]
        public void FocusChanged(UIView editor, bool isFocused) {
            // The editor must be non-null, and the flag is sent as 1 for true or 0 for false.
            Messaging.void_objc_msgSend_NativeHandle_bool(this.Handle, Selector.GetHandle ("editor:changedFocusedTo:"), editor.GetNonNullHandle (nameof(editor)), isFocused ? (byte)1 : (byte)0);
        }

    }

    [Protocol(Name = "DXDataFormEditorDelegate")]
    [Register("DXDataFormEditorDelegate", true)]
    public class DXDataFormEditorDelegate : UIView, IDXDataFormEditorDelegate {
        public override NativeHandle ClassHandle {
        get {
            return class_ptr;
        }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable 
        (EditorBrowsableState.Advanced)
        ]
        [Export("init")]
        public DXDataFormEditorDelegate() : base (NSObjectFlag.Empty){
            // In direct binding init is sent to the object itself. For a subclass from another
            // assembly it goes to the superclass, so the native initializer runs instead of a
            // managed override.
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            }
            else {
                InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        /// <summary>
        /// The designated initializer restores the object from an archive. It passes the coder's
        /// native handle and makes the same choice between self and super as init.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [DesignatedInitializer]
        [EditorBrowsable 
        (EditorBrowsableState.Advanced)
        ]
        [Export("initWithCoder:")]
        public DXDataFormEditorDelegate(NSCoder coder) : base (NSObjectFlag.Empty){
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(Messaging.IntPtr_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
            }
            else {
                InitializeHandle(Messaging.IntPtr_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
            }
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable 
        (EditorBrowsableState.Advanced)
        ]
        protected DXDataFormEditorDelegate (NSObjectFlag t) : base (t) {
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable 
        (EditorBrowsableState.Advanced)
        ]
        protected internal DXDataFormEditorDelegate (NativeHandle handle) : base (handle){
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle ("DXDataFormEditorDelegate");

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("editor:changedFocusedTo:")]
        public virtual void FocusChanged(UIView editor, bool isFocused) {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("valueChangedForEditor:")]
        public virtual void ValueChanged(UIView editor) {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        /// <summary>
        /// Each read builds a new proxy for the native class. Settings made on it apply to every
        /// instance of this class and its subclasses.
        /// </summary>
        public static DXDataFormEditorDelegateAppearance Appearance {
            get {
                return new DXDataFormEditorDelegateAppearance (Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("appearance")));
            }
        }

        /// <summary>
        /// Uses T's own native class, so settings reach only T and its subclasses and leave this
        /// base class unchanged.
        /// </summary>
        public static DXDataFormEditorDelegateAppearance GetAppearance<T> () where T: DXDataFormEditorDelegate {
            return new DXDataFormEditorDelegateAppearance (Messaging.IntPtr_objc_msgSend (Class.GetHandle (typeof(T)), Selector.GetHandle ("appearance")));
        }

        /// <summary>
        /// The proxy applies only to instances placed inside views of the given container types.
        /// </summary>
        public static DXDataFormEditorDelegateAppearance AppearanceWhenContainedIn (params Type [] containers) {
            return new DXDataFormEditorDelegateAppearance (UIAppearance.GetAppearance (class_ptr, containers));
        }

        /// <summary>
        /// The proxy applies only where the view's traits match the given collection. The overloads
        /// below combine traits with containers or with a specific subclass T.
        /// </summary>
        public static DXDataFormEditorDelegateAppearance GetAppearance (UITraitCollection traits) {
            return new DXDataFormEditorDelegateAppearance (UIAppearance.GetAppearance (class_ptr, traits));
        }

        public static DXDataFormEditorDelegateAppearance GetAppearance (UITraitCollection traits, params Type [] containers) {
            return new DXDataFormEditorDelegateAppearance (UIAppearance.GetAppearance (class_ptr, traits, containers));
        }

        public static DXDataFormEditorDelegateAppearance GetAppearance<T> (UITraitCollection traits) where T: DXDataFormEditorDelegate {
            return new DXDataFormEditorDelegateAppearance (UIAppearance.GetAppearance (Class.GetHandle (typeof(T)), traits));
        }

        public static DXDataFormEditorDelegateAppearance GetAppearance<T> (UITraitCollection traits, params Type [] containers) where T: DXDataFormEditorDelegate {
            return new DXDataFormEditorDelegateAppearance (UIAppearance.GetAppearance (Class.GetHandle (typeof(T)), traits, containers));
        }

        /// <summary>
        /// Derives from UIView's proxy type, so it exposes UIView's appearance properties and
        /// nothing of its own.
        /// </summary>
        public class DXDataFormEditorDelegateAppearance : UIView.UIViewAppearance {
            protected internal DXDataFormEditorDelegateAppearance (IntPtr handle) : base (handle){}

        }
    }
}
