/*
 * Wraps a native Objective-C settings object for regular rows, built by one eight-argument
 * initializer from four provider objects, two heights, an array of swipe-button settings and an
 * integer full-swipe type. The constructor validates the required managed arguments, turns them
 * into native handles and an NSArray, and hands them all to that initializer in one send. Four
 * getters then read the provider objects back from the same native instance. Constructors record
 * the IsDirectBinding flag, and the initializers and getters use it to pick a direct or a super
 * send.
 */
using Foundation;
using ObjCRuntime;
using System;
using System.ComponentModel;
using Messaging = ApiDefinition.Messaging;

namespace DevExpress.iOS.Grid {
    /// <summary>A set of settings for regular rows.</summary>
    [Register("MivaFenRowSettings", true)]
    public class MivaFenRowSettings : NSObject {

        /// <summary>
        /// Resolved once from the registered class name and exposed through ClassHandle, so
        /// allocation and sends target that native class.
        /// </summary>
        static readonly NativeHandle class_ptr = Class.GetHandle("MivaFenRowSettings");
        
        
        public override NativeHandle ClassHandle { get { return class_ptr; } }
        [BindingImpl(BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public MivaFenRowSettings() : base(NSObjectFlag.Empty) {
            // Direct sends are used only when the instance is exactly this binding type;
            // subclasses from other assemblies send to super instead.
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            } else {
                InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        /// <summary>
        /// Records only the binding mode and sends no initializer, leaving a subclass free to run
        /// its own native init.
        /// </summary>
        [BindingImpl(BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected MivaFenRowSettings(NSObjectFlag t) : base(t) {
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
        }

        /// <summary>
        /// Wraps a native instance that already exists, for example one surfaced by
        /// Runtime.GetNSObject from a getter, without sending any initializer.
        /// </summary>
        [BindingImpl(BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal MivaFenRowSettings(NativeHandle handle) : base(handle) {
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.Optimizable)]
        [Export("initWithRowViewProvider:andWithGroupRowViewProvider:andWithDragPreviewProvider:andWithDropPreviewProvider:andDataRowHeight:andGroupRowHeight:andSwipeButtonSettings:andFullSwipeType:")]
        public MivaFenRowSettings(NSObject rowViewProvider, NSObject groupRowViewProvider, NSObject dragPreviewProvider, NSObject dropPreviewProvider, double rowHeight, double groupRowHeight, MivaFenRowSwipeButtonSettings[] swipeButtons, int fullSwipeType) : base(NSObjectFlag.Empty) {
            // All null checks run before the NSArray is built or any native send happens, so a
            // failing argument leaves nothing allocated.
            if (rowViewProvider == null)
                throw new ArgumentNullException("rowViewProvider");
            var nativerowViewProvider = rowViewProvider.GetHandle();
            if (groupRowViewProvider == null)
                throw new ArgumentNullException("groupRowViewProvider");
            var nativegroupRowViewProvider = groupRowViewProvider.GetHandle();
            // Unlike the row and group-row providers, the drag and drop preview providers are not
            // null-checked; a null one reaches the initializer as the handle GetHandle returns for
            // null.
            var nativedragPreviewProvider = dragPreviewProvider.GetHandle();
            var nativedropPreviewProvider = dropPreviewProvider.GetHandle();
            if (swipeButtons == null)
                throw new ArgumentNullException("swipeButtons");
            // The managed swipe-button array becomes a temporary NSArray, and its handle is the
            // seventh argument of the send.
            var nsa_swipeButtons = NSArray.FromNSObjects(swipeButtons);
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                // Arguments follow the selector's parts in order: four provider handles, the
                // data-row height, the group-row height, the swipe-button array and the full-swipe
                // integer. A messaging helper with a different signature would misplace the two
                // doubles.
                InitializeHandle(Messaging.IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_Double_Double_NativeHandle_int(this.Handle, Selector.GetHandle("initWithRowViewProvider:andWithGroupRowViewProvider:andWithDragPreviewProvider:andWithDropPreviewProvider:andDataRowHeight:andGroupRowHeight:andSwipeButtonSettings:andFullSwipeType:"), nativerowViewProvider, nativegroupRowViewProvider, nativedragPreviewProvider, nativedropPreviewProvider, rowHeight, groupRowHeight, nsa_swipeButtons.Handle, fullSwipeType), "initWithRowViewProvider:andWithGroupRowViewProvider:andWithDragPreviewProvider:andWithDropPreviewProvider:andDataRowHeight:andGroupRowHeight:andSwipeButtonSettings:andFullSwipeType:");
            } else {
                InitializeHandle(Messaging.IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_Double_Double_NativeHandle_int(this.SuperHandle, Selector.GetHandle("initWithRowViewProvider:andWithGroupRowViewProvider:andWithDragPreviewProvider:andWithDropPreviewProvider:andDataRowHeight:andGroupRowHeight:andSwipeButtonSettings:andFullSwipeType:"), nativerowViewProvider, nativegroupRowViewProvider, nativedragPreviewProvider, nativedropPreviewProvider, rowHeight, groupRowHeight, nsa_swipeButtons.Handle, fullSwipeType), "initWithRowViewProvider:andWithGroupRowViewProvider:andWithDragPreviewProvider:andWithDropPreviewProvider:andDataRowHeight:andGroupRowHeight:andSwipeButtonSettings:andFullSwipeType:");
            }
            // Releases only the temporary managed NSArray wrapper, after the initializer has
            // already received its handle.
            nsa_swipeButtons.Dispose();
        }

        [BindingImpl(BindingImplOptions.Optimizable)]
        public virtual NSObject DragPreviewProvider {
            [Export("dragPreviewProvider")]
            get {
                NSObject ret;
                if (IsDirectBinding) {
                    // Runtime.GetNSObject returns a managed wrapper for the handle that the native
                    // getter hands back, typed only as NSObject.
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("dragPreviewProvider")));
                } else {
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dragPreviewProvider")));
                }
                return ret;
            }
        }

        [BindingImpl(BindingImplOptions.Optimizable)]
        public virtual NSObject DropPreviewProvider {
            [Export("dropPreviewProvider")]
            get {
                NSObject ret;
                if (IsDirectBinding) {
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("dropPreviewProvider")));
                } else {
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("dropPreviewProvider")));
                }
                return ret;
            }
        }

        /// <summary>
        /// Reads the group-row provider through the same GetNSObject conversion as the
        /// preview-provider getters above.
        /// </summary>
        [BindingImpl(BindingImplOptions.Optimizable)]
        public virtual NSObject GroupRowViewProvider {
            [Export("groupRowViewProvider")]
            get {
                NSObject ret;
                if (IsDirectBinding) {
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("groupRowViewProvider")));
                } else {
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("groupRowViewProvider")));
                }
                return ret;
            }
        }

        /// <summary>
        /// Reads back the row provider that the constructor requires to be non-null.
        /// </summary>
        [BindingImpl(BindingImplOptions.Optimizable)]
        public virtual NSObject RowViewProvider {
            [Export("rowViewProvider")]
            get {
                NSObject ret;
                if (IsDirectBinding) {
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("rowViewProvider")));
                } else {
                    ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("rowViewProvider")));
                }
                return ret;
            }
        }
    }
}
