/*
 * Wraps the native DXTimeIconSettings class, a DXIconSettings subclass, as a managed object with
 * no members of its own. Only the parameterless constructor runs native init; the other two leave
 * setup to a subclass or adopt an existing native handle.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ApiDefinition;
using Foundation;
using ObjCRuntime;
using UIKit;
namespace DevExpress.iOS.Editors
{
    [Register("DXTimeIconSettings", true)]
    public class DXTimeIconSettings : DXIconSettings
    {
        /// <summary>
        /// Looked up once per type and returned from ClassHandle, so native messages target
        /// DXTimeIconSettings rather than DXIconSettings.
        /// </summary>
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = Class.GetHandle("DXTimeIconSettings");
        public override NativeHandle ClassHandle { get { return class_ptr; } }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public DXTimeIconSettings() : base(NSObjectFlag.Empty)
    	{
    		// True only when the runtime type lives in this binding's assembly; a managed subclass
    		// elsewhere gets false, so init goes to the superclass through objc_msgSendSuper.
    		IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
    		if (IsDirectBinding) {
    			var methodCall = Selector.GetHandle("init");
    					InitializeHandle(Messaging.IntPtr_objc_msgSend(this.Handle, methodCall), "init");
    		} else {
    			var methodCall = Selector.GetHandle("init");
    					InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, methodCall), "init");
    		}
    	}
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXTimeIconSettings (NSObjectFlag t) : base (t)
        {
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXTimeIconSettings (NativeHandle handle) : base (handle)
        {
            IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
        }
    }
}
