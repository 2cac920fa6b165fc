/*
 * Reads an instance field, public or non-public, through a delegate compiled from an expression
 * tree. Create returns null when the type has no such field, so a non-null item always refers to
 * an existing field. The getter is compiled on the first GetValue call; it casts the component to
 * the stored type and boxes the field value.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
namespace DevExpress.Maui.Core.Internal {
	internal class FieldInfoItem {
		Func<object, object> getter;
		public static FieldInfoItem Create(Type objectType, string fieldName) {
			if(objectType.GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) == null) {
				return null;
			}
			return new FieldInfoItem(objectType, fieldName);
		}
		FieldInfoItem(Type objectType, string fieldName) {
			ComponentType = objectType;
			FieldName = fieldName;
		}
		public string FieldName { get; private set; }
		Type ComponentType { get; set; }
		Func<object, object> Getter => getter ??= CompileGetter();
		/// <summary>
		/// The component must be castable to ComponentType, or the compiled cast throws
		/// InvalidCastException.
		/// </summary>
		public object GetValue(object component) {
			return Getter.Invoke(component);
		}
		Func<object, object> CompileGetter() {
			var argument = Expression.Parameter(typeof(object), "p");
			return Expression.Lambda<Func<object, object>>(
				Expression.Convert(
					Expression.Field(Expression.Convert(argument, ComponentType), FieldName),
					typeof(object)),
				argument
				).Compile();
		}
	}
}
