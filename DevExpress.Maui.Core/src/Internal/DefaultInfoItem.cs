/*
 * Yields default(T) for a runtime type as object, that is null for reference types or a
 * zero-initialized boxed value type, through a delegate compiled on first use.
 */
using System;
using System.Linq.Expressions;
namespace DevExpress.Maui.Core.Internal {
	internal class DefaultInfoItem {
		Func<object> getter;
		public DefaultInfoItem(Type componentType) {
			ComponentType = componentType;
		}
		Type ComponentType { get; set; }
		Func<object> Getter => getter ??= CompileGetter();
		public object GetValue() {
			return Getter.Invoke();
		}
		Func<object> CompileGetter() {
			return Expression.Lambda<Func<object>>(
				Expression.Convert(Expression.Default(ComponentType), typeof(object))
				).Compile();
		}
	}
}
