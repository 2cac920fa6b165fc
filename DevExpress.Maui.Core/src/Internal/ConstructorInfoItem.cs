/*
 * Creates instances of a type through compiled expression-tree delegates, keeping one cached
 * delegate each for zero, one and two constructor arguments. Each delegate is compiled on the
 * first call of its arity and reused afterwards. For one or two arguments, the constructor is
 * chosen on that first call by matching parameter types to the runtime types of the arguments
 * passed then. Later calls reuse the same constructor whatever argument types they pass.
 */
using System;
using System.Linq.Expressions;
namespace DevExpress.Maui.Core.Internal {
	internal class ConstructorInfoItem {
		public ConstructorInfoItem(Type componentType) {
			ComponentType = componentType;
		}
		public Type ComponentType { get; private set; }
		Func<object> Getter { get; set; }
		Func<object, object> Getter1 { get; set; }
		Func<object, object, object> Getter2 { get; set; }
		public object CreateInstance() {
			if(Getter == null) {
				Getter = CompileGetter();
			}
			return Getter.Invoke();
		}
		public object CreateInstance(object arg) {
			if(Getter1 == null) {
				Getter1 = CompileGetter1(arg);
			}
			return Getter1.Invoke(arg);
		}
		public object CreateInstance(object arg1, object arg2) {
			if(Getter2 == null) {
				Getter2 = CompileGetter2(arg1, arg2);
			}
			return Getter2.Invoke(arg1, arg2);
		}
		/// <summary>
		/// Expression.New(Type) needs a value type or a parameterless constructor; otherwise
		/// building the expression throws.
		/// </summary>
		Func<object> CompileGetter() {
			return Expression.Lambda<Func<object>>(
				Expression.New(ComponentType)
				).Compile();
		}
		Func<object, object> CompileGetter1(object arg) {
			// Non-public constructors are included, so private or internal constructors can also
			// be matched.
			var constructors = ComponentType.GetConstructors(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			System.Reflection.ConstructorInfo constructor = null;
			foreach(var ctor in constructors) {
				var parameters = ctor.GetParameters();
				// Takes the first constructor in reflection order whose single parameter accepts
				// the argument's runtime type; a null arg throws NullReferenceException at
				// arg.GetType().
				if(parameters.Length == 1 && parameters[0].ParameterType.IsAssignableFrom(arg.GetType())) {
					constructor = ctor;
					break;
				}
			}
			if(constructor == null) {
				throw new ArgumentException("Invalid constructor arguments.");
			}
			// The delegate takes object and casts it to the parameter type, so a later argument of
			// an incompatible type throws InvalidCastException when invoked.
			var argument = Expression.Parameter(typeof(object), "p");
			return Expression.Lambda<Func<object, object>>(
				Expression.New(constructor, Expression.Convert(argument, constructor.GetParameters()[0].ParameterType)),
				argument
				).Compile();
		}
		Func<object, object, object> CompileGetter2(object arg1, object arg2) {
			var constructors = ComponentType.GetConstructors(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			System.Reflection.ConstructorInfo constructor = null;
			// The loop breaks right after a match, so this holds the chosen constructor's
			// parameters for the conversions below.
			System.Reflection.ParameterInfo[] parameters = null;
			foreach(var ctor in constructors) {
				parameters = ctor.GetParameters();
				if(parameters.Length == 2 && parameters[0].ParameterType.IsAssignableFrom(arg1.GetType()) && parameters[1].ParameterType.IsAssignableFrom(arg2.GetType())) {
					constructor = ctor;
					break;
				}
			}
			if(constructor == null) {
				throw new ArgumentException("Invalid constructor arguments.");
			}
			var argument1 = Expression.Parameter(typeof(object), "arg1");
			var argument2 = Expression.Parameter(typeof(object), "arg2");
			return Expression.Lambda<Func<object, object, object>>(
				Expression.New(constructor, Expression.Convert(argument1, parameters[0].ParameterType), Expression.Convert(argument2, parameters[1].ParameterType)),
				argument1, argument2
				).Compile();
		}
	}
}
