/*
 * Wraps a native Objective-C row-header settings object that holds an array of view providers, a
 * column-header flag and a panel height. A constructor allocates the native instance through the
 * class handle and runs one of its initializers by message send. ViewProviders then reads the
 * array back from that same native object. The initializers and the getter choose a direct or a
 * super send from the IsDirectBinding flag that every constructor records.
 */
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using System;
using System.ComponentModel;
using Messaging = ApiDefinition.Messaging;

namespace DevExpress.iOS.Grid {
    /// <summary>A set of parameters specifying settings of a row header.</summary>
    [Register("MivaFenRowHeaderSettings", true)]
    public class MivaFenRowHeaderSettings : NSObject {

        /// <summary>
        /// Looked up once from the registered native class name. ClassHandle returns it so the base
        /// NSObject allocates and messages that native class.
        /// </summary>
        static readonly NativeHandle class_ptr = Class.GetHandle("MivaFenRowHeaderSettings");
        
        
        public override NativeHandle ClassHandle { get { return class_ptr; } }
        [BindingImpl(BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public MivaFenRowHeaderSettings() : base(NSObjectFlag.Empty) {
            // True only when the runtime type is this binding class itself. A managed subclass
            // from another assembly gets false, so it goes through objc_msgSendSuper and does not
            // re-enter its own exported init.
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
            } else {
                InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
            }
        }

        [BindingImpl(BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected MivaFenRowHeaderSettings(NSObjectFlag t) : base(t) {
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal MivaFenRowHeaderSettings(NativeHandle handle) : base(handle) {
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.Optimizable)]
        [Export("initWithViewProviders:andShowColumnHeaders:andPanelHeight:")]
        public MivaFenRowHeaderSettings(NSObject[] viewProviders, bool showColumnHeaders, double panetHeight) : base(NSObjectFlag.Empty) {
            // Checked before any native send, so a null array throws without running a native
            // initializer.
            if (viewProviders == null)
                throw new ArgumentNullException("viewProviders");
            // Builds a temporary NSArray from the managed array; only its handle is passed to the
            // initializer.
            var nsa_viewProviders = NSArray.FromNSObjects(viewProviders);
            IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
            if (IsDirectBinding) {
                // The flag travels as byte 1 or 0 to match an Objective-C BOOL argument, and
                // panetHeight goes as a double.
                InitializeHandle(Messaging.IntPtr_objc_msgSend_NativeHandle_bool_Double(this.Handle, Selector.GetHandle("initWithViewProviders:andShowColumnHeaders:andPanelHeight:"), nsa_viewProviders.Handle, showColumnHeaders ? (byte) 1 : (byte) 0, panetHeight), "initWithViewProviders:andShowColumnHeaders:andPanelHeight:");
            } else {
                InitializeHandle(Messaging.IntPtr_objc_msgSendSuper_NativeHandle_bool_Double(this.SuperHandle, Selector.GetHandle("initWithViewProviders:andShowColumnHeaders:andPanelHeight:"), nsa_viewProviders.Handle, showColumnHeaders ? (byte) 1 : (byte) 0, panetHeight), "initWithViewProviders:andShowColumnHeaders:andPanelHeight:");
            }
            // Releases the temporary managed NSArray wrapper once the initializer call has
            // returned.
            nsa_viewProviders.Dispose();
        }


        [BindingImpl(BindingImplOptions.Optimizable)]
        public virtual NSObject[] ViewProviders {
            [Export("viewProviders")]
            get {
                NSObject[] ret;
                if (IsDirectBinding) {
                    // The native getter returns an NSArray handle, which is converted into a new
                    // managed array with each element wrapped as an NSObject.
                    ret = CFArray.ArrayFromHandle<NSObject>(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("viewProviders")));
                } else {
                    ret = CFArray.ArrayFromHandle<NSObject>(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("viewProviders")));
                }
                return ret;
            }
        }
    }
}
