/*
 * Binds the native DXDataFormDelegate protocol for managed code, carrying three callbacks: two for
 * a group's collapsed state, each with the group id and a flag, and one when the form's size
 * changes. IDXDataFormDelegate describes the protocol. DXDataFormDelegateWrapper lets a native
 * object that adopts the protocol be called through that interface by forwarding each method as an
 * Objective-C message. DXDataFormDelegate is the NSObject base that managed delegates subclass.
 * Its bodies and the interface's all throw, so each callback must be overridden before the native
 * side can invoke it.
 */
namespace DevExpress.iOS.DataForm {
    using System;
	using System.ComponentModel;
	using Foundation;
	using CoreGraphics;
	using ObjCRuntime;
	using DevExpress.iOS;
	using UIKit;
    using System.Diagnostics.CodeAnalysis;
    using Foundation;
    using ObjCRuntime;
    using CoreGraphics;
    using DevExpress.iOS;
    using UIKit;
    using System;
    using ApiDefinition;

    /// <summary>
    /// All three selectors are marked required, and each entry records its parameter types so the
    /// runtime can match a selector to its managed signature. WrapperType names the class to build
    /// when a native object must be handed out as this interface.
    /// </summary>
    [Protocol(Name = "DXDataFormDelegate", WrapperType = typeof(DXDataFormDelegateWrapper))]
    [ProtocolMember(Selector = @"groupIsCollapsedChanged:isCollapsed:", Name = @"GroupIsCollapsedChanged", IsRequired = true, IsProperty = false, IsStatic = false, ParameterType = new Type []{
    typeof(nint), typeof(bool)}
    , ParameterByRef = new bool []{
    false, false}
    )]
    [ProtocolMember(Selector = @"groupIsCollapsedChanging:isCollapsed:", Name = @"GroupIsCollapsedChanging", IsRequired = true, IsProperty = false, IsStatic = false, ParameterType = new Type []{
    typeof(nint), typeof(bool)}
    , ParameterByRef = new bool []{
    false, false}
    )]
    [ProtocolMember(Selector = @"formSizeDidChanged:", Name = @"FormSizeDidChanged", IsRequired = true, IsProperty = false, IsStatic = false, ParameterType = new Type []{
    typeof(UIView)}
    , ParameterByRef = new bool []{
    false}
    )]
    public interface IDXDataFormDelegate : INativeObject, IDisposable {
        // This body only carries the export. An implementing type must supply its own, because
        // reaching this one throws.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("groupIsCollapsedChanged:isCollapsed:"), RequiredMember]
        public void GroupIsCollapsedChanged(nint groupId, bool isCollapsed) {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        // Each underscore helper mirrors a method with an explicit instance argument and throws
        // the same way, so no call through these helpers reaches working code.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void  _GroupIsCollapsedChanged(IDXDataFormDelegate This, nint groupId, bool isCollapsed){
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        // Required alongside GroupIsCollapsedChanged with the same id and flag, so an implementer
        // must provide both.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("groupIsCollapsedChanging:isCollapsed:"), RequiredMember]
        public void GroupIsCollapsedChanging(nint groupId, bool isCollapsed) {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void  _GroupIsCollapsedChanging(IDXDataFormDelegate This, nint groupId, bool isCollapsed){
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        // Only the view is passed, not a size, so a handler that needs the new dimensions reads
        // them from that view.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("formSizeDidChanged:"), RequiredMember]
        public void FormSizeDidChanged(UIView dataForm) {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void  _FormSizeDidChanged(IDXDataFormDelegate This, UIView dataForm){
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        // The DynamicDependency attributes keep the three methods from being trimmed, since native
        // code reaches them only by selector. The no-op body exists to give those attributes a
        // member to sit on.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [DynamicDependency("FormSizeDidChanged(UIKit.UIView)")]
        [DynamicDependency("GroupIsCollapsedChanged(System.IntPtr,System.Boolean)")]
        [DynamicDependency("GroupIsCollapsedChanging(System.IntPtr,System.Boolean)")]
        static IDXDataFormDelegate(){
            GC.KeepAlive(null);
        }
    }

    /// <summary>
    /// Used for a native object that adopts the protocol but has no managed class of its own. Each
    /// call becomes a message sent to Handle, and owns tells BaseWrapper whether the wrapper holds
    /// a reference it must release.
    /// </summary>
    internal sealed class DXDataFormDelegateWrapper : BaseWrapper, IDXDataFormDelegate {
        /// <summary>
        /// Conditional preservation keeps this constructor only when the wrapper type itself
        /// survives linking, since the runtime creates it without any direct call.
        /// </summary>
        [Preserve(Conditional = true)]
        public DXDataFormDelegateWrapper(NativeHandle handle, bool owns) : base (handle, owns){
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("groupIsCollapsedChanged:isCollapsed:")]
        public void GroupIsCollapsedChanged(nint groupId, bool isCollapsed) {
            // The bool travels as a byte to match a native BOOL: true becomes 1 and false becomes
            // 0.
            Messaging.void_objc_msgSend_IntPtr_bool(this.Handle, Selector.GetHandle ("groupIsCollapsedChanged:isCollapsed:"), groupId, isCollapsed ? (byte)1 : (byte)0);
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("groupIsCollapsedChanging:isCollapsed:")]
        public void GroupIsCollapsedChanging(nint groupId, bool isCollapsed) {
            Messaging.void_objc_msgSend_IntPtr_bool(this.Handle, Selector.GetHandle ("groupIsCollapsedChanging:isCollapsed:"), groupId, isCollapsed ? (byte)1 : (byte)0);
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("formSizeDidChanged:")]
        public void FormSizeDidChanged(UIView dataForm) {
            // GetNonNullHandle needs a non-null view, so a null argument fails before any message
            // is sent.
            Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle ("formSizeDidChanged:"), dataForm.GetNonNullHandle (nameof(dataForm)));
        }

    }

    [Protocol(Name = "DXDataFormDelegate")]
    [Register("DXDataFormDelegate", true)]
    public class DXDataFormDelegate : NSObject, IDXDataFormDelegate {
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
        public DXDataFormDelegate() : base (NSObjectFlag.Empty){
            // Direct binding holds only when the runtime type comes from the binding's own
            // assembly. For a subclass defined elsewhere, init is sent to the superclass, so the
            // native init runs rather than being dispatched back to managed overrides.
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            }
            else {
                InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable 
        (EditorBrowsableState.Advanced)
        ]
        protected DXDataFormDelegate (NSObjectFlag t) : base (t) {
            // Leaves creation of the native object to the subclass: no init is sent here, only the
            // binding mode is recorded.
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable 
        (EditorBrowsableState.Advanced)
        ]
        protected internal DXDataFormDelegate (NativeHandle handle) : base (handle){
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("formSizeDidChanged:")]
        public virtual void FormSizeDidChanged(UIView dataForm) {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("groupIsCollapsedChanged:isCollapsed:")]
        public virtual void GroupIsCollapsedChanged(nint groupId, bool isCollapsed) {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("groupIsCollapsedChanging:isCollapsed:")]
        public virtual void GroupIsCollapsedChanging(nint groupId, bool isCollapsed) {
            throw new You_Should_Not_Call_base_In_This_Method ();
        }

        /// <summary>
        /// Resolved once when the type initializes, then shared by ClassHandle and every instance.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle ("DXDataFormDelegate");
    }
}
