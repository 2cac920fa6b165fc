// Stand-in for the binding generator's definition attributes (iOS SDK binding tools): BaseType, Abstract,
// NullAllowed, Static, ... They only describe binding definitions; nothing reads them at run time.
namespace Foundation {
	[AttributeUsage (AttributeTargets.Interface | AttributeTargets.Class)]
	public sealed class BaseTypeAttribute : Attribute {
		public BaseTypeAttribute (Type t) { BaseType = t; }
		public Type BaseType { get; set; }
		public string Name { get; set; }
		public Type [] Events { get; set; }
		public string [] Delegates { get; set; }
		public bool Singleton { get; set; }
		public bool KeepRefUntil { get; set; }
		public bool IsStubClass { get; set; }
	}

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class AbstractAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.All)]
	public sealed class NullAllowedAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class StaticAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.All)]
	public sealed class InternalAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class WrapAttribute : Attribute {
		public WrapAttribute (string methodname, bool isVirtual = false) { MethodName = methodname; IsVirtual = isVirtual; }
		public string MethodName { get; set; }
		public bool IsVirtual { get; set; }
	}

	[AttributeUsage (AttributeTargets.Method)]
	public sealed class AsyncAttribute : Attribute {
		public AsyncAttribute () { }
		public AsyncAttribute (Type resultType) { ResultType = resultType; }
		public Type ResultType { get; set; }
		public string MethodName { get; set; }
		public string ResultTypeName { get; set; }
	}

	[AttributeUsage (AttributeTargets.All)]
	public sealed class NewAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.All)]
	public sealed class OverrideAttribute : Attribute { }


	[AttributeUsage (AttributeTargets.Interface | AttributeTargets.Class)]
	public sealed class DisableDefaultCtorAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.All)]
	public sealed class SealedAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.All)]
	public sealed class VerifyAttribute : Attribute {
		public VerifyAttribute (object hint) { }
	}

	[AttributeUsage (AttributeTargets.Property)]
	public sealed class NotificationAttribute : Attribute {
		public NotificationAttribute () { }
		/// <summary>
		/// The type is dropped in this stub, while the binding generator's attribute keeps it in
		/// its Type property.
		/// </summary>
		public NotificationAttribute (Type t) { }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue)]
	public sealed class BindAsAttribute : Attribute {
		public BindAsAttribute (Type type) { Type = type; }
		public Type Type;
	}

	[AttributeUsage (AttributeTargets.Parameter)]
	public sealed class BlockCallbackAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Parameter)]
	public sealed class CCallbackAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue)]
	public sealed class TransientAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Parameter)]
	public sealed class ParamsAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class AppearanceAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class FactoryAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class ProtectedAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Method)]
	public sealed class EventArgsAttribute : Attribute {
		public EventArgsAttribute (string s) { ArgName = s; }
		public string ArgName { get; set; }
	}

}
