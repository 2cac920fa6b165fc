/*
 * Binds two native protocols used to produce editor display text. The first exposes a date value,
 * a display format, and a method that turns year, month and day into a string. The second exposes
 * text, a display format and read-only formatted text. Each protocol has three parts: an interface
 * whose default members forward to static helpers that send Objective-C messages to the object's
 * handle, a sealed wrapper the runtime uses for native objects that conform to the protocol, and
 * an abstract model class that managed code subclasses to implement the protocol. String arguments
 * become native strings only for the length of each call.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.Editors {
	#region DXDisplayDateProvider
	/// <summary>
	/// Maps the interface to the native protocol DXDateEditDisplayTextProvider. The ProtocolMember
	/// entries describe its three required members by selector, and WrapperType names the class
	/// used to wrap conforming native objects.
	/// </summary>
	[Protocol(Name = "DXDateEditDisplayTextProvider", WrapperType = typeof(DXDisplayDateProviderWrapper))]
	[ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetFormattedText", Selector = "getFormattedText:::", ReturnType = typeof(string), ParameterType = new Type[] { typeof(int), typeof(int), typeof(int) }, ParameterByRef = new bool[] { false, false, false })]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "DisplayFormat", Selector = "displayFormat", PropertyType = typeof(string), GetterSelector = "displayFormat", SetterSelector = "setDisplayFormat:", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Value", Selector = "value", PropertyType = typeof(NSDate), GetterSelector = "value", SetterSelector = "setValue:", ArgumentSemantic = ArgumentSemantic.None)]
	public interface IDXDisplayDateProvider : INativeObject, IDisposable {
		// The default body throws rather than sending getFormattedText:::, so a call through the
		// interface reaches native code only when the object's class implements the method itself,
		// as the wrapper does. A model subclass must override it without calling base.
		[RequiredMember]
		[Export("getFormattedText:::")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string GetFormattedText(int year, int month, int dayOfMonth) {
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		// Static companion of the method above; unlike the other helpers here, it throws instead
		// of sending a message.
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static string _GetFormattedText(IDXDisplayDateProvider This, int year, int month, int dayOfMonth) {
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		// The DynamicDependency attributes keep the three protocol members from being trimmed
		// away; the body does nothing else.
		[DynamicDependency("DisplayFormat")]
		[DynamicDependency("GetFormattedText(System.Int32,System.Int32,System.Int32)")]
		[DynamicDependency("Value")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IDXDisplayDateProvider() {
			GC.KeepAlive(null);
		}

		// Both accessors forward to the static helpers below with this as the target, so native
		// selectors and managed code share one path.
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[RequiredMember]
		public string DisplayFormat {
			[Export("displayFormat")]
			get { return _GetDisplayFormat(this); }
			[Export("setDisplayFormat:")]
			set { _SetDisplayFormat(this, value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static string _GetDisplayFormat(IDXDisplayDateProvider This) {
			// Sends displayFormat to the object's handle and converts the returned native string
			// to a managed one; a nil result becomes null.
			return CFString.FromHandle(ApiDefinition.Messaging.NativeHandle_objc_msgSend(This.Handle, Selector.GetHandle("displayFormat")));
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetDisplayFormat(IDXDisplayDateProvider This, string value) {
			// A null format is rejected before any native string is created, so nothing needs
			// releasing on that path.
			if (value == null)
				ThrowHelper.ThrowArgumentNullException("value");
			// The native copy only has to outlive the message send: it is created here, passed as
			// the argument and released once the call returns.
			NativeHandle nativeValue = CFString.CreateNative(value);
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(This.Handle, Selector.GetHandle("setDisplayFormat:"), nativeValue);
			CFString.ReleaseNative(nativeValue);
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[RequiredMember]
		public NSDate Value {
			[Export("value")]
			get { return _GetValue(this); }
			[Export("setValue:")]
			set { _SetValue(this, value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static NSDate _GetValue(IDXDisplayDateProvider This) {
			// GetNSObject returns the managed NSDate already bound to the returned handle or
			// creates one for it, and null when the getter returns nil.
			return Runtime.GetNSObject<NSDate>(ApiDefinition.Messaging.NativeHandle_objc_msgSend(This.Handle, Selector.GetHandle("value")));
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetValue(IDXDisplayDateProvider This, NSDate value) {
			// GetNonNullHandle throws ArgumentNullException naming value for a null date. Unlike
			// the string setter, no native copy is made, so nothing is released afterwards.
			NativeHandle nativeValue = value.GetNonNullHandle("value");
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(This.Handle, Selector.GetHandle("setValue:"), nativeValue);
		}
	}

	/// <summary>
	/// Presents a native object that conforms to the date protocol but has no managed class of its
	/// own. Each member sends its selector straight to Handle instead of going through the
	/// interface helpers.
	/// </summary>
	internal sealed class DXDisplayDateProviderWrapper : BaseWrapper, IDXDisplayDateProvider {
		/// <summary>
		/// The runtime creates wrappers through this constructor, and Preserve keeps it whenever
		/// the type itself is kept. The owns flag is passed to BaseWrapper unchanged.
		/// </summary>
		[Preserve(Conditional = true)]
		public DXDisplayDateProviderWrapper(NativeHandle handle, bool owns) : base(handle, owns) {
		}

		/// <summary>
		/// Passes year, month and day as three int arguments, in that order, to the three-argument
		/// selector and converts the returned native string; nil becomes null.
		/// </summary>
		[Export("getFormattedText:::")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string GetFormattedText(int year, int month, int dayOfMonth) {
			return CFString.FromHandle(ApiDefinition.Messaging.NativeHandle_objc_msgSend_int_int_int(Handle, Selector.GetHandle("getFormattedText:::"), year, month, dayOfMonth));
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string DisplayFormat {
			[Export("displayFormat")]
			get {
				return CFString.FromHandle(ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("displayFormat")));
			}
			[Export("setDisplayFormat:")]
			set {
				if (value == null)
					ThrowHelper.ThrowArgumentNullException("value");
				// Same null check, then create, send and release sequence as the interface helper.
				NativeHandle nativeValue = CFString.CreateNative(value);
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setDisplayFormat:"), nativeValue);
				CFString.ReleaseNative(nativeValue);
			}
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSDate Value {
			[Export("value")]
			get {
				return Runtime.GetNSObject<NSDate>(ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("value")));
			}
			[Export("setValue:")]
			set {
				// Throws for a null date before any message is sent.
				NativeHandle nativeValue = value.GetNonNullHandle("value");
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setValue:"), nativeValue);
			}
		}
	}

	/// <summary>
	/// Abstract base for managed implementations of the date protocol. Register with false makes
	/// the runtime create a new native class for it and its subclasses instead of binding an
	/// existing class.
	/// </summary>
	[Protocol]
	[Register("ApiDefinition__DevExpress_iOS_Editors_DXDisplayDateProvider", false)]
	[Model]
	public abstract class DXDisplayDateProvider : NSObject, IDXDisplayDateProvider {
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		protected DXDisplayDateProvider() : base(NSObjectFlag.Empty) {
			// Always false because behavior lives in managed subclasses. Init therefore goes to
			// the native superclass through SuperHandle rather than to Handle, which would
			// dispatch back into managed code.
			IsDirectBinding = false;
			InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
		}

		/// <summary>
		/// Lets a subclass skip native initialization here and perform it itself.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DXDisplayDateProvider(NSObjectFlag t) : base(t) {
			IsDirectBinding = false;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXDisplayDateProvider(NativeHandle handle) : base(handle) {
			IsDirectBinding = false;
		}

		/// <summary>
		/// Subclasses must override this and not call base, which throws.
		/// </summary>
		[Export("getFormattedText:::")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string GetFormattedText(int year, int month, int dayOfMonth) {
			throw new You_Should_Not_Call_base_In_This_Method();
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string DisplayFormat {
			[Export("displayFormat")]
			get { throw new ModelNotImplementedException(); }
			[Export("setDisplayFormat:")]
			set { throw new ModelNotImplementedException(); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDate Value {
			[Export("value")]
			get { throw new ModelNotImplementedException(); }
			[Export("setValue:")]
			set { throw new ModelNotImplementedException(); }
		}
	}
	#endregion

	#region DXDisplayTextProvider
	/// <summary>
	/// Maps the interface to the native protocol DXTextEditDisplayTextProvider. It declares three
	/// required properties, and FormattedText has only a getter selector.
	/// </summary>
	[Protocol(Name = "DXTextEditDisplayTextProvider", WrapperType = typeof(DXDisplayTextProviderWrapper))]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "DisplayFormat", Selector = "displayFormat", PropertyType = typeof(string), GetterSelector = "displayFormat", SetterSelector = "setDisplayFormat:", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "Text", Selector = "text", PropertyType = typeof(string), GetterSelector = "text", SetterSelector = "setText:", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember(IsRequired = true, IsProperty = true, IsStatic = false, Name = "FormattedText", Selector = "formattedText", PropertyType = typeof(string), GetterSelector = "formattedText", ArgumentSemantic = ArgumentSemantic.None)]
	public interface IDXDisplayTextProvider : INativeObject, IDisposable {
		/// <summary>
		/// As with the date protocol, the attributes keep the three properties from being trimmed;
		/// the body does nothing else.
		/// </summary>
		[DynamicDependency("DisplayFormat")]
		[DynamicDependency("FormattedText")]
		[DynamicDependency("Text")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static IDXDisplayTextProvider() {
			GC.KeepAlive(null);
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[RequiredMember]
		public string DisplayFormat {
			[Export("displayFormat")]
			get { return _GetDisplayFormat(this); }
			[Export("setDisplayFormat:")]
			set { _SetDisplayFormat(this, value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static string _GetDisplayFormat(IDXDisplayTextProvider This) {
			return CFString.FromHandle(ApiDefinition.Messaging.NativeHandle_objc_msgSend(This.Handle, Selector.GetHandle("displayFormat")));
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetDisplayFormat(IDXDisplayTextProvider This, string value) {
			// Null throws ArgumentNullException before a native string exists. Otherwise the
			// native copy is released once setDisplayFormat: returns.
			if (value == null)
				ThrowHelper.ThrowArgumentNullException("value");
			NativeHandle nativeValue = CFString.CreateNative(value);
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(This.Handle, Selector.GetHandle("setDisplayFormat:"), nativeValue);
			CFString.ReleaseNative(nativeValue);
		}

		/// <summary>
		/// Read and written through text and setText:, with the same null rule and native-string
		/// lifetime as DisplayFormat.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[RequiredMember]
		public string Text {
			[Export("text")]
			get { return _GetText(this); }
			[Export("setText:")]
			set { _SetText(this, value); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static string _GetText(IDXDisplayTextProvider This) {
			return CFString.FromHandle(ApiDefinition.Messaging.NativeHandle_objc_msgSend(This.Handle, Selector.GetHandle("text")));
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static void _SetText(IDXDisplayTextProvider This, string value) {
			if (value == null)
				ThrowHelper.ThrowArgumentNullException("value");
			NativeHandle nativeValue = CFString.CreateNative(value);
			ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(This.Handle, Selector.GetHandle("setText:"), nativeValue);
			CFString.ReleaseNative(nativeValue);
		}

		/// <summary>
		/// Read-only: the protocol declares no setter selector, so this value can only come from
		/// the implementing object.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[RequiredMember]
		public string FormattedText {
			[Export("formattedText")]
			get { return _GetFormattedText(this); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		internal static string _GetFormattedText(IDXDisplayTextProvider This) {
			return CFString.FromHandle(ApiDefinition.Messaging.NativeHandle_objc_msgSend(This.Handle, Selector.GetHandle("formattedText")));
		}
	}

	/// <summary>
	/// Wrapper for native objects that conform to the text protocol. It repeats the interface
	/// helpers' messaging against its own Handle, so calls on it never use the interface defaults.
	/// </summary>
	internal sealed class DXDisplayTextProviderWrapper : BaseWrapper, IDXDisplayTextProvider {
		[Preserve(Conditional = true)]
		public DXDisplayTextProviderWrapper(NativeHandle handle, bool owns) : base(handle, owns) {
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string DisplayFormat {
			[Export("displayFormat")]
			get {
				return CFString.FromHandle(ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("displayFormat")));
			}
			[Export("setDisplayFormat:")]
			set {
				if (value == null)
					ThrowHelper.ThrowArgumentNullException("value");
				NativeHandle nativeValue = CFString.CreateNative(value);
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setDisplayFormat:"), nativeValue);
				CFString.ReleaseNative(nativeValue);
			}
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string Text {
			[Export("text")]
			get {
				return CFString.FromHandle(ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("text")));
			}
			[Export("setText:")]
			set {
				// Same rule as DisplayFormat: a null text throws before anything is sent.
				if (value == null)
					ThrowHelper.ThrowArgumentNullException("value");
				NativeHandle nativeValue = CFString.CreateNative(value);
				ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(Handle, Selector.GetHandle("setText:"), nativeValue);
				CFString.ReleaseNative(nativeValue);
			}
		}

		/// <summary>
		/// No setter, matching the protocol declaration.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string FormattedText {
			[Export("formattedText")]
			get {
				return CFString.FromHandle(ApiDefinition.Messaging.NativeHandle_objc_msgSend(Handle, Selector.GetHandle("formattedText")));
			}
		}
	}

	/// <summary>
	/// Abstract base for managed implementations of the text protocol; the runtime creates a native
	/// class for it because Register passes false.
	/// </summary>
	[Protocol]
	[Register("ApiDefinition__DevExpress_iOS_Editors_DXDisplayTextProvider", false)]
	[Model]
	public abstract class DXDisplayTextProvider : NSObject, IDXDisplayTextProvider {
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		protected DXDisplayTextProvider() : base(NSObjectFlag.Empty) {
			// Direct binding is off, so init is sent through SuperHandle, just as in the date
			// model class.
			IsDirectBinding = false;
			InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DXDisplayTextProvider(NSObjectFlag t) : base(t) {
			IsDirectBinding = false;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXDisplayTextProvider(NativeHandle handle) : base(handle) {
			IsDirectBinding = false;
		}

		/// <summary>
		/// Each base accessor throws ModelNotImplementedException, so subclasses override every
		/// property they support and never call base.
		/// </summary>
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string DisplayFormat {
			[Export("displayFormat")]
			get { throw new ModelNotImplementedException(); }
			[Export("setDisplayFormat:")]
			set { throw new ModelNotImplementedException(); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string FormattedText {
			[Export("formattedText")]
			get { throw new ModelNotImplementedException(); }
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Text {
			[Export("text")]
			get { throw new ModelNotImplementedException(); }
			[Export("setText:")]
			set { throw new ModelNotImplementedException(); }
		}
	}
	#endregion
}
