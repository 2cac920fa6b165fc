/*
 * Presents a native logger object as ILogger, exposing only its redactedValues list.
 */
using CoreFoundation;
using Foundation;
using ObjCRuntime;


#nullable enable

namespace MELLEVEX {
	[Register("LoggerWrapper", true)]
	sealed class LoggerWrapper : BaseWrapper, ILogger {
		[Preserve (Conditional = true)]
		public LoggerWrapper (NativeHandle handle, bool owns) : base (handle, owns)
		{
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe string[]? RedactedValues {
			[Export ("redactedValues", ArgumentSemantic.Copy)]
			get {
				// Each read converts the native array returned by redactedValues into a new
				// managed string array; nothing is cached.
				return CFArray.StringArrayFromHandle (ApiDefinitions.Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("redactedValues")));
			}
		}
	}
}
