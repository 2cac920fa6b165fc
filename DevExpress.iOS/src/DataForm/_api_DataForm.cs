/*
 * Binds a native data form view and a picker-edit protocol for managed use. Calls on
 * DXDataFormView become Objective-C messages. They go either to the object or, for managed
 * subclasses in other assemblies, to its superclass. Each BOOL result comes back as a byte and is
 * compared with zero. Editors are addressed by NSIndexPath and groups by a native integer id. The
 * commit and validation modes travel as CommitMode values cast through long. The protocol has a
 * managed interface, a sealed wrapper that messages native objects directly, and an NSObject base
 * class whose method must be overridden.
 */
using Foundation;
using ObjCRuntime;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System;
using UIKit;

namespace DevExpress.iOS.DataForm
{
    /// <summary>
    /// The Protocol attribute names DXDataFormPickerEditWrapper as the type that presents a native
    /// object as this interface. The ProtocolMember entry describes setDataProvider: as a required
    /// instance method with one provider argument passed by value.
    /// </summary>
    [Protocol(Name = "DXDataFormPickerEdit", WrapperType = typeof(DXDataFormPickerEditWrapper))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "SetDataProvider", Selector = "setDataProvider:", ParameterType = new System.Type[] { typeof(IDXDataFormItemPickerDataProvider) }, ParameterByRef = new bool[] { false })]
    public interface IDXDataFormPickerEdit : INativeObject, IDisposable
    {
        // This required member has a default body that only throws, so an implementer must supply
        // its own SetDataProvider.
        [RequiredMember]
        [Export("setDataProvider:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void SetDataProvider(IDXDataFormItemPickerDataProvider dataProvider)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // This static helper has the same throwing body and sends no message.
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void _SetDataProvider(IDXDataFormPickerEdit This, IDXDataFormItemPickerDataProvider dataProvider)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        // DynamicDependency tells the trimmer to keep SetDataProvider whenever this interface is
        // kept. The body only calls GC.KeepAlive with null, which references no object.
        [DynamicDependency("SetDataProvider(DevExpress.iOS.DataForm.IDXDataFormItemPickerDataProvider)")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static IDXDataFormPickerEdit()
        {
            GC.KeepAlive(null);
        }
    }

    /// <summary>
    /// Presents a native object as IDXDataFormPickerEdit. The handle and owns pass straight to
    /// BaseWrapper. Preserve with Conditional set keeps this constructor whenever the wrapper type
    /// itself is kept.
    /// </summary>
    internal sealed class DXDataFormPickerEditWrapper : BaseWrapper, IDXDataFormPickerEdit
    {
        [Preserve(Conditional = true)]
        public DXDataFormPickerEditWrapper(NativeHandle handle, bool owns) : base(handle, owns)
        {
        }

        [Export("setDataProvider:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void SetDataProvider(IDXDataFormItemPickerDataProvider dataProvider)
        {
            // Null is rejected before the provider's Handle is read. The message then goes
            // straight to this.Handle with no superclass path, because this sealed wrapper has no
            // subclasses.
            if (dataProvider is null)
                throw new ArgumentNullException("dataProvider");
            global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDataProvider:"), dataProvider.Handle);
        }
    }

    /// <summary>
    /// NSObject base for managed implementations of the protocol; Register exposes it to the
    /// Objective-C runtime under the protocol's name.
    /// </summary>
    [Protocol(Name = "DXDataFormPickerEdit")]
    [Register("DXDataFormPickerEdit", true)]
    public class DXDataFormPickerEdit : NSObject, IDXDataFormPickerEdit
    {
        public override NativeHandle ClassHandle => class_ptr;
		
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public DXDataFormPickerEdit() : base(NSObjectFlag.Empty)
        {
            // IsDirectBinding is chosen as in the view constructors. A subclass from another
            // assembly sends init to SuperHandle.
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            } else {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXDataFormPickerEdit(NSObjectFlag t) : base(t)
        {
            // Records only the binding flag; neither this constructor nor the handle-based one
            // below sends init.
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXDataFormPickerEdit(NativeHandle handle) : base(handle)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }
		
        /// <summary>
        /// This method throws whenever it is reached. A subclass must therefore override
        /// SetDataProvider and must not call this base version.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("setDataProvider:")]
        public virtual void SetDataProvider(IDXDataFormItemPickerDataProvider dataProvider)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }
                    /// <summary>
                    /// Cached native class handle for the registered name, returned by ClassHandle.
                    /// </summary>
                    [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
            static readonly NativeHandle class_ptr = Class.GetHandle("DXDataFormPickerEdit");
    }

    /// <summary>
    /// Managed face of the native data form view. It reads editor values and commits or validates
    /// them by editor path or for the whole form. It sends structure-change and invalidation
    /// notices by group id. It also accepts a delegate, a view provider and a custom editor
    /// creator.
    /// </summary>
    [Register("DXDataFormView", true)]
    public class DXDataFormView : UIView
    {
        /// <summary>
        /// Holds the last delegate that was read or assigned, so a managed reference to it remains
        /// even though the native property is weak. Dispose clears it.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        object __mt_Delegate_var;
        public override NativeHandle ClassHandle => class_ptr;

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public DXDataFormView() : base(NSObjectFlag.Empty)
        {
            // IsDirectBinding picks objc_msgSend on Handle for the binding type itself. For a
            // managed subclass from another assembly it picks objc_msgSendSuper on SuperHandle, so
            // a managed override of an exported selector is not entered again. Every method below
            // repeats this choice.
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            } else {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [DesignatedInitializer]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("initWithCoder:")]
        public DXDataFormView(NSCoder coder) : base(NSObjectFlag.Empty)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                // This is the same choice made with the coder's handle. A null coder throws
                // NullReferenceException on coder.Handle before any message is sent.
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
            } else {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXDataFormView(NSObjectFlag t) : base(t)
        {
            // Records only the binding flag; no initializer is sent here.
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXDataFormView(NativeHandle handle) : base(handle)
        {
            // Wraps a native view that already exists at handle, without sending init.
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("commit")]
        public virtual bool Commit()
        {
            byte _ret;
            if (IsDirectBinding) {
                _ret = global::ApiDefinition.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("commit"));
            } else {
                _ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("commit"));
            }
            // The native BOOL arrives as a byte and any nonzero value maps to true. So 1 gives
            // true and 0 gives false.
            return _ret != 0;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("commit:")]
        public virtual bool Commit(NSIndexPath editorPath)
        {
            // A null path throws ArgumentNullException before any message, as in every method here
            // that takes a path. The result is converted the same way as in the parameterless
            // Commit.
            if (editorPath is null)
                throw new ArgumentNullException("editorPath");
            byte _ret;
            if (IsDirectBinding) {
                _ret = global::ApiDefinition.Messaging.bool_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("commit:"), editorPath.Handle);
            } else {
                _ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("commit:"), editorPath.Handle);
            }
            return _ret != 0;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("getEditorValue:")]
        public virtual NSObject GetEditorValue(NSIndexPath editorPath)
        {
            if (editorPath is null)
                throw new ArgumentNullException("editorPath");
            NSObject _retobj;
            if (IsDirectBinding) {
                // Runtime.GetNSObject turns the returned handle into a managed NSObject. It reuses
                // an existing managed peer when there is one, and a zero handle yields null.
                _retobj = Runtime.GetNSObject(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("getEditorValue:"), editorPath.Handle));
            } else {
                _retobj = Runtime.GetNSObject(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("getEditorValue:"), editorPath.Handle));
            }
            return _retobj;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("groupStructureChanged:")]
        public virtual void GroupStructureChanged(nint groupId)
        {
            if (IsDirectBinding) {
                // groupId is sent unchanged as a native integer, with no range check on the
                // managed side.
                global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("groupStructureChanged:"), groupId);
            } else {
                global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("groupStructureChanged:"), groupId);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("groupsStructureChanged")]
        public virtual void GroupsStructureChanged()
        {
            if (IsDirectBinding) {
                // This is the whole-form counterpart of GroupStructureChanged and takes no id.
                global::ApiDefinition.Messaging.void_objc_msgSend(this.Handle, Selector.GetHandle("groupsStructureChanged"));
            } else {
                global::ApiDefinition.Messaging.void_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("groupsStructureChanged"));
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("invalidateEditor:")]
        public virtual void InvalidateEditor(NSIndexPath editorPath)
        {
            // The path is checked for null like the others. The call returns nothing, so any
            // outcome on the native side is not visible here.
            if (editorPath is null)
                throw new ArgumentNullException("editorPath");
            if (IsDirectBinding) {
                global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("invalidateEditor:"), editorPath.Handle);
            } else {
                global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("invalidateEditor:"), editorPath.Handle);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("invalidateGroup:")]
        public virtual void InvalidateGroup(nint groupId)
        {
            if (IsDirectBinding) {
                // The group id is passed the same way as in GroupStructureChanged, without
                // validation.
                global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("invalidateGroup:"), groupId);
            } else {
                global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("invalidateGroup:"), groupId);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("resetEditorValue:")]
        public virtual void ResetEditorValue(NSIndexPath editorPath)
        {
            // The null check and dispatch match InvalidateEditor; only the selector differs.
            if (editorPath is null)
                throw new ArgumentNullException("editorPath");
            if (IsDirectBinding) {
                global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("resetEditorValue:"), editorPath.Handle);
            } else {
                global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("resetEditorValue:"), editorPath.Handle);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("setCustomEditorCreator:")]
        public virtual void SetCustomEditorCreator(IDataFormEditorCreator editorCreator)
        {
            // Only the creator's Handle is sent, after the null check. Unlike Delegate, no field
            // here keeps a managed reference to editorCreator.
            if (editorCreator is null)
                throw new ArgumentNullException("editorCreator");
            if (IsDirectBinding) {
                global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setCustomEditorCreator:"), editorCreator.Handle);
            } else {
                global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setCustomEditorCreator:"), editorCreator.Handle);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("setViewProvider:")]
        public virtual void SetViewProvider(IDXDataFormViewProvider viewProvider)
        {
            // The provider is checked for null, and only its Handle is passed on. Like the editor
            // creator, it is not stored on the managed side.
            if (viewProvider is null)
                throw new ArgumentNullException("viewProvider");
            if (IsDirectBinding) {
                global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setViewProvider:"), viewProvider.Handle);
            } else {
                global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setViewProvider:"), viewProvider.Handle);
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("validate")]
        public virtual bool Validate()
        {
            byte _ret;
            if (IsDirectBinding) {
                _ret = global::ApiDefinition.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("validate"));
            } else {
                _ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("validate"));
            }
            // Uses the same byte-to-bool conversion as Commit: any nonzero byte means true.
            return _ret != 0;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("validate:")]
        public virtual bool Validate(NSIndexPath editorPath)
        {
            // This is the per-editor form of Validate. A null path throws before any message is
            // sent.
            if (editorPath is null)
                throw new ArgumentNullException("editorPath");
            byte _ret;
            if (IsDirectBinding) {
                _ret = global::ApiDefinition.Messaging.bool_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("validate:"), editorPath.Handle);
            } else {
                _ret = global::ApiDefinition.Messaging.bool_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("validate:"), editorPath.Handle);
            }
            return _ret != 0;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual CommitMode CommitMode {
            [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
            [Export("commitMode")]
            get {
                global::DevExpress.iOS.DataForm.CommitMode _ret;
                if (IsDirectBinding) {
                    // The native value is a pointer-sized integer. The getter casts it to long and
                    // then to CommitMode, and the setter reverses the casts. A member with value 2
                    // therefore travels as (nint)2.
                    _ret = (global::DevExpress.iOS.DataForm.CommitMode)(long)global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("commitMode"));
                } else {
                    _ret = (global::DevExpress.iOS.DataForm.CommitMode)(long)global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("commitMode"));
                }
                return _ret;
            }
            [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
            [Export("setCommitMode:")]
            set {
                if (IsDirectBinding) {
                    global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("setCommitMode:"), (nint)(long)value);
                } else {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("setCommitMode:"), (nint)(long)value);
                }
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual IDXDataFormDelegate Delegate {
            [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
            [Export("delegate", ArgumentSemantic.Weak)]
            get {
                global::DevExpress.iOS.DataForm.IDXDataFormDelegate _ret;
                if (IsDirectBinding) {
                    // Passing false for owns means the wrapper built by GetINativeObject does not
                    // take over a reference to the native delegate.
                    _ret = Runtime.GetINativeObject<global::DevExpress.iOS.DataForm.IDXDataFormDelegate>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("delegate")), false);
                } else {
                    _ret = Runtime.GetINativeObject<global::DevExpress.iOS.DataForm.IDXDataFormDelegate>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("delegate")), false);
                }
                // MarkDirty flags this object to the runtime. The field then keeps the delegate
                // referenced from managed code, since ArgumentSemantic.Weak means the native view
                // itself does not retain it.
                MarkDirty ();__mt_Delegate_var = _ret;
                return _ret;
            }
            [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
            [Export("setDelegate:", ArgumentSemantic.Weak)]
            set {
                if (IsDirectBinding) {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setDelegate:"), value.GetHandle());
                } else {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setDelegate:"), value.GetHandle());
                }
                // Each assignment replaces the stored reference, so only the latest delegate is
                // kept alive from this side.
                MarkDirty ();__mt_Delegate_var = value;
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual CommitMode ValidationMode {
            [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
            [Export("validationMode")]
            get {
                // This property uses the CommitMode type and the same long-and-nint conversion as
                // CommitMode, but through the validationMode selectors.
                global::DevExpress.iOS.DataForm.CommitMode _ret;
                if (IsDirectBinding) {
                    _ret = (global::DevExpress.iOS.DataForm.CommitMode)(long)global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("validationMode"));
                } else {
                    _ret = (global::DevExpress.iOS.DataForm.CommitMode)(long)global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("validationMode"));
                }
                return _ret;
            }
            [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
            [Export("setValidationMode:")]
            set {
                if (IsDirectBinding) {
                    global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("setValidationMode:"), (nint)(long)value);
                } else {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("setValidationMode:"), (nint)(long)value);
                }
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        protected override void Dispose (bool disposing)
        {
            // The base dispose runs first. The delegate field is cleared only if the handle is
            // then zero, which drops the managed reference.
            base.Dispose (disposing);
            if (Handle == IntPtr.Zero) {
                __mt_Delegate_var = null;
            }
        }
        public static DXDataFormViewAppearance Appearance {
            get {
                // The proxy comes from class_ptr, so it styles every DXDataFormView.
                // GetAppearance<T> uses the class registered for T, which narrows the styling to
                // that subclass.
                return new DXDataFormViewAppearance(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(class_ptr, Selector.GetHandle("appearance")));
            }
        }

        public static DXDataFormViewAppearance GetAppearance<T>() where T : DXDataFormView
        {
            return new DXDataFormViewAppearance(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(Class.GetHandle(typeof(T)), Selector.GetHandle("appearance")));
        }

        public static DXDataFormViewAppearance AppearanceWhenContainedIn(params System.Type[] containers)
        {
            // The container and trait overloads pass the class handle, the traits and the
            // container types to UIAppearance.GetAppearance and only wrap the handle it returns.
            return new DXDataFormViewAppearance(UIAppearance.GetAppearance(class_ptr, containers));
        }

        public static DXDataFormViewAppearance GetAppearance(UITraitCollection traits)
        {
            return new DXDataFormViewAppearance(UIAppearance.GetAppearance(class_ptr, traits));
        }

        public static DXDataFormViewAppearance GetAppearance(UITraitCollection traits, params System.Type[] containers)
        {
            return new DXDataFormViewAppearance(UIAppearance.GetAppearance(class_ptr, traits, containers));
        }

        public static DXDataFormViewAppearance GetAppearance<T>(UITraitCollection traits) where T : DXDataFormView
        {
            return new DXDataFormViewAppearance(UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits));
        }

        public static DXDataFormViewAppearance GetAppearance<T>(UITraitCollection traits, params System.Type[] containers) where T : DXDataFormView
        {
            return new DXDataFormViewAppearance(UIAppearance.GetAppearance(Class.GetHandle(typeof(T)), traits, containers));
        }
                    /// <summary>
                    /// Resolved once from the registered native name and shared by ClassHandle and
                    /// the untyped appearance members.
                    /// </summary>
                    [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
            static readonly NativeHandle class_ptr = Class.GetHandle("DXDataFormView");


        /// <summary>
        /// Typed wrapper over the native appearance proxy handle that adds nothing beyond
        /// UIViewAppearance.
        /// </summary>
        public class DXDataFormViewAppearance : UIView.UIViewAppearance
        {
            protected internal DXDataFormViewAppearance (nint handle) : base (handle)
            {
            }
        }
    }
}
