/*
 * Reads and writes one property, either through compiled expression-tree accessors for a known
 * type or through a PropertyDescriptor for self-describing objects. In the type-based form the
 * accessors are compiled lazily on first use. The descriptor form assigns them in its constructor.
 * Before writing, values pass a null check and ConvertValue, which coerces them to the property
 * type. It tries direct assignment, then an enum's underlying value, then the descriptor's
 * TypeConverter, and finally Convert.ChangeType.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
namespace DevExpress.Maui.Core.Internal {
	internal class PropertyInfoItem: IPropertyInfoItem {
		Func<object, object> getter;
		Action<object, object> setter;
		/// <summary>
		/// Without a descriptor, the property must exist via reflection, including non-public
		/// members, or null is returned; with one, the descriptor's type and converter are used.
		/// </summary>
		public static PropertyInfoItem Create(Type objectType, string propertyName, System.ComponentModel.PropertyDescriptor propertyDescriptor) {
			Type propertyType;
			if(propertyDescriptor == null) {
				var prop = objectType.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(prop == null) {
					return null;
				}
				propertyType = prop.PropertyType;
			} else {
				propertyType = propertyDescriptor.PropertyType;
			}
			// When no descriptor is given the converter is null, so ConvertValue skips the
			// TypeConverter step.
			return new PropertyInfoItem(objectType, propertyName, propertyType, propertyDescriptor?.Converter);
		}
		public static PropertyInfoItem Create(System.ComponentModel.PropertyDescriptor customPropertyDescriptor) {
			return new PropertyInfoItem(customPropertyDescriptor);
		}
		PropertyInfoItem(Type objectType, string propertyName, Type propertyType, System.ComponentModel.TypeConverter typeConverter) {
			ComponentType = objectType;
			PropertyName = propertyName;
			PropertyType = propertyType;
			Converter = typeConverter;
		}
		PropertyInfoItem(System.ComponentModel.PropertyDescriptor customPropertyDescriptor) {
			CustomPropertyDescriptor = customPropertyDescriptor;
			Converter = customPropertyDescriptor.Converter;
			getter = component => {
				return CustomPropertyDescriptor.GetValue(component);
			};
			setter = (component, value) => {
				CustomPropertyDescriptor.SetValue(component, ConvertValue(value, true));
			};
			PropertyType = customPropertyDescriptor.PropertyType;
		}
		public string PropertyName { get; private set; }
		public Type PropertyType { get; private set; }
		Type ComponentType { get; set; }
		System.ComponentModel.TypeConverter Converter { get; set; }
		Func<object, object> Getter => getter ??= CompileGetter();
		Action<object, object> Setter => setter ??= CompileSetter();
		System.ComponentModel.PropertyDescriptor CustomPropertyDescriptor { get; set; }
		public object GetValue(object component) {
			return Getter.Invoke(component);
		}
		public void SetValue(object component, object value) {
			var nullableType = value;
			// When NullableHelpers reports that the property type cannot hold null, null is
			// replaced by the type's default; for example, null written to an int property becomes
			// 0.
			if(nullableType == null && !DevExpress.Data.Helpers.NullableHelpers.CanAcceptNull(PropertyType)) {
				nullableType =  ReflectionUtils.GetDefaultValue(PropertyType);
			}
			Setter.Invoke(component, ConvertValue(nullableType, true));
		}
		/// <summary>
		/// Worked case: "5" written to an int? property gives data type int, which is neither
		/// assignable nor an enum, so the converter is tried if present, otherwise
		/// Convert.ChangeType("5", int) returns 5.
		/// </summary>
		object ConvertValue(object val, bool useCurrentCulture) {
			var nullableType = GetDataType();
			bool isValueNull = val == null;
			var valueType = val?.GetType();
			if(isValueNull || nullableType == null || nullableType.IsAssignableFrom(valueType)) {
				return val;
			}
			// A value of the enum's underlying type, such as an int for an int-backed enum, is
			// passed through unchanged for the setter's cast.
			if(nullableType.IsEnum && Enum.GetUnderlyingType(nullableType) == valueType) {
				return val;
			}
			if(Converter != null && Converter.CanConvertFrom(valueType)) {
				try {
					if(useCurrentCulture) {
						return Converter.ConvertFrom(val);
					} else {
						return Converter.ConvertFrom(null, CultureInfo.InvariantCulture, val);
					}
				} catch {
					// If the converter throws on an empty string for a type that cannot hold null,
					// null is returned; any other failure falls through to Convert.ChangeType.
					if(val is string stringVal && stringVal.Length == 0 && !DevExpress.Data.Helpers.NullableHelpers.CanAcceptNull(PropertyType)) {
						return null;
					}
				}
			}
			if(useCurrentCulture) {
				return Convert.ChangeType(val, nullableType, CultureInfo.CurrentCulture);
			}
			return Convert.ChangeType(val, nullableType, CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Strips Nullable&lt;T&gt;, so int? becomes int and conversions target the underlying
		/// type.
		/// </summary>
		Type GetDataType() {
			var nullableType = PropertyType;
			if(nullableType != null) {
				var underlyingType = Nullable.GetUnderlyingType(nullableType);
				if(underlyingType != null) {
					nullableType = underlyingType;
				}
			}
			return nullableType;
		}
		Func<object, object> CompileGetter() {
			var argument = Expression.Parameter(typeof(object), "p");
			return Expression.Lambda<Func<object, object>>(
				Expression.Convert(GetPropertyExpression(Expression.Convert(argument, ComponentType), PropertyName), typeof(object)),
				argument
				).Compile();
		}
		Action<object, object> CompileSetter() {
			var argument1 = Expression.Parameter(typeof(object), "instance");
			var propertyExpression = GetPropertyExpression(Expression.Convert(argument1, ComponentType), PropertyName);
			var argument2 = Expression.Parameter(typeof(object), "value");
			return Expression.Lambda<Action<object, object>>(
				Expression.Assign(propertyExpression, Expression.Convert(argument2, propertyExpression.Type)),
				argument1, argument2
				).Compile();
		}
		MemberExpression GetPropertyExpression(Expression expression, string propertyName) {
			// Looks up a public instance property first; if none is found, the name-based
			// Expression.Property overload resolves it, which can reach members this lookup skips.
			var property = expression.Type.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
			if(property == null) {
				return Expression.Property(expression, propertyName);
			}
			return Expression.Property(expression, property);
		}
	}
}
