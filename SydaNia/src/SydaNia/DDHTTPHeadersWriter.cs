/*
 * Binds a native writer that exposes trace header fields as a string-to-string dictionary. Public
 * construction goes through one of two designated initializers: one takes a sample rate, the other
 * takes a sampling strategy paired with a context-injection mode. There is no public parameterless
 * constructor. After construction, every read of TraceHeaderFields sends a fresh message to the
 * native object and wraps whatever dictionary comes back.
 */
using System;
using System.ComponentModel;
using ApiDefinitions;
using Foundation;
using ObjCRuntime;

namespace SydaNia {
	[Register ("_TtC11SydaNia19DDHTTPHeadersWriter", true)]
	public unsafe class DDHTTPHeadersWriter : NSObject {
		// === Init methods ===

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDHTTPHeadersWriter (NSObjectFlag t)
			: base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDHTTPHeadersWriter (NativeHandle handle)
			: base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		// === Properties ===

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary<NSString, NSString> TraceHeaderFields {
			[Export ("traceHeaderFields", ArgumentSemantic.Copy)]
			get {
				// Nothing is cached: each read reissues traceHeaderFields and wraps the result
				// anew.
				if (IsDirectBinding) {
					return Runtime.GetNSObject<NSDictionary<NSString, NSString>> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("traceHeaderFields")))!;
				} else {
					return Runtime.GetNSObject<NSDictionary<NSString, NSString>> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("traceHeaderFields")))!;
				}
			}
		}

		// === Methods ===

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[DesignatedInitializer]
		[Export ("initWithSampleRate:")]
		public DDHTTPHeadersWriter (float sampleRate)
			: base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// No range check on sampleRate happens in this method; the value goes straight to
				// initWithSampleRate:.
				InitializeHandle (Messaging.NativeHandle_objc_msgSend_float (this.Handle, Selector.GetHandle ("initWithSampleRate:"), sampleRate), "initWithSampleRate:");
			} else {
				InitializeHandle (Messaging.NativeHandle_objc_msgSendSuper_float (this.SuperHandle, Selector.GetHandle ("initWithSampleRate:"), sampleRate), "initWithSampleRate:");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[DesignatedInitializer]
		[Export ("initWithSamplingStrategy:traceContextInjection:")]
		public DDHTTPHeadersWriter (DDTraceSamplingStrategy samplingStrategy, DDTraceContextInjection traceContextInjection)
			: base (NSObjectFlag.Empty)
		{
			// The null check on samplingStrategy runs first, so a null argument throws before
			// IsDirectBinding is set or any native object is initialized.
			var nativeHandle = NativeObjectExtensions.GetNonNullHandle (samplingStrategy, nameof (samplingStrategy));
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// The enum is widened to long and then to IntPtr, so it travels as a pointer-sized
				// integer argument; for example, an enum value of 1 arrives natively as 1.
				InitializeHandle (Messaging.NativeHandle_objc_msgSend_NativeHandle_IntPtr (this.Handle, Selector.GetHandle ("initWithSamplingStrategy:traceContextInjection:"), nativeHandle, (IntPtr) (long) traceContextInjection), "initWithSamplingStrategy:traceContextInjection:");
			} else {
				InitializeHandle (Messaging.NativeHandle_objc_msgSendSuper_NativeHandle_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithSamplingStrategy:traceContextInjection:"), nativeHandle, (IntPtr) (long) traceContextInjection), "initWithSamplingStrategy:traceContextInjection:");
			}
		}

		/// <summary>
		/// Resolved once when the type initializes and returned by ClassHandle for every instance.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia19DDHTTPHeadersWriter");

		public override NativeHandle ClassHandle => class_ptr;
	}
}
