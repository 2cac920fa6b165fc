// Stand-in for the ObjCRuntime binding attributes of the iOS SDK (BindingImpl, Native, UserDelegateType, ...).
namespace ObjCRuntime {
	[Flags]
	public enum BindingImplOptions {
		GeneratedCode = 1,
		Optimizable = 2,
	}

	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class BindingImplAttribute : Attribute {
		public BindingImplAttribute (BindingImplOptions options) { Options = options; }
		public BindingImplOptions Options { get; set; }
	}

	[AttributeUsage (AttributeTargets.Enum)]
	public sealed class NativeAttribute : Attribute {
		public NativeAttribute () { }
		public NativeAttribute (string nativeName) { NativeName = nativeName; }
		public string NativeName { get; set; }
		public string ConvertToManaged { get; set; }
		public string ConvertToNative { get; set; }
	}

	[AttributeUsage (AttributeTargets.All, AllowMultiple = true)]
	public sealed class NativeNameAttribute : Attribute {
		public NativeNameAttribute (string name) { NativeName = name; }
		public string NativeName { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Method)]
	public sealed class UserDelegateTypeAttribute : Attribute {
		public UserDelegateTypeAttribute (Type userDelegateType) { UserDelegateType = userDelegateType; }
		public Type UserDelegateType { get; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false)]
	public sealed class BlockProxyAttribute : Attribute {
		public BlockProxyAttribute (Type type) { Type = type; }
		public Type Type { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false)]
	public sealed class DelegateProxyAttribute : Attribute {
		public DelegateProxyAttribute (Type delegateType) { DelegateType = delegateType; }
		public Type DelegateType { get; set; }
	}

	[AttributeUsage (AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : Attribute {
		public MonoPInvokeCallbackAttribute (Type t) { DelegateType = t; }
		public Type DelegateType { get; set; }
	}

	[AttributeUsage (AttributeTargets.Constructor | AttributeTargets.Method)]
	public sealed class DesignatedInitializerAttribute : Attribute {
	}

	[AttributeUsage (AttributeTargets.All, AllowMultiple = true)]
	public sealed class NoMacAttribute : Attribute {
	}

	[AttributeUsage (AttributeTargets.Interface | AttributeTargets.Class)]
	public sealed class CategoryAttribute : Attribute {
		public CategoryAttribute () { }
		public CategoryAttribute (bool allowStaticMembers) { AllowStaticMembers = allowStaticMembers; }
		public CategoryAttribute (Type type) { Type = type; }
		public bool AllowStaticMembers { get; set; }
		public Type Type { get; set; }
	}

	public enum ArgumentSemantic : int {
		None = -1,
		Assign = 0,
		Copy = 3,
		Retain = 1,
		Strong = Retain,
		UnsafeUnretained = Assign,
		Weak = 4,
	}
}
