/*
 * Reflection helpers that find the element or row type of a list type. The element lookups first
 * check whether the type itself is the requested generic interface and otherwise scan the
 * interfaces it implements. GetRowType prefers a typed Item indexer and falls back to the IList<T>
 * or IEnumerable<T> argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.Utils;

namespace DevExpress.Maui.Core.Internal {
	public static class TypeHelper {
		/// <summary>
		/// Enums count as numbers, along with the primitive numeric types listed.
		/// </summary>
		public static bool IsNumberType(Type type) {
			return type == typeof(int) ||
				type == typeof(long) ||
				type == typeof(float) ||
				type == typeof(double) ||
				type == typeof(decimal) ||
				type == typeof(byte) ||
				type == typeof(short) ||
				type == typeof(uint) ||
				type == typeof(sbyte) ||
				type == typeof(ulong) ||
				type.GetTypeInfo().IsEnum;
		}
		/// <summary>
		/// IList&lt;T&gt; is tried before IEnumerable&lt;T&gt;; for List&lt;string&gt; both give
		/// string.
		/// </summary>
		public static Type GetGenericIListTypeArgument(Type elementType) {
			return GetGenericTypeArgument(elementType, typeof(IList<>)) ?? GetGenericTypeArgument(elementType, typeof(IEnumerable<>));
		}
		/// <summary>
		/// The direct check is needed because GetInterfaces on an interface type does not list that
		/// type itself, so typeof(IList&lt;int&gt;) would otherwise not match.
		/// </summary>
		public static Type GetGenericTypeArgument(Type elementType, Type genericType) {
			if (elementType == null) return null;
			if (elementType.IsInterface && elementType.IsGenericType && elementType.GetGenericTypeDefinition() == genericType) {
				return elementType.GetGenericArguments()[0];
			}
			foreach (Type interfaceType in elementType.GetInterfaces()) {
				if (interfaceType.IsGenericType && interfaceType.GetGenericTypeDefinition() == genericType) {
					return interfaceType.GetGenericArguments()[0];
				}
			}
			return null;
		}
		/// <summary>
		/// An object argument is reported as null, so IEnumerable&lt;object&gt; gives no row type.
		/// </summary>
		static Type GetGenericIListType(Type listType) {
			var arg = GetGenericIListTypeArgument(listType);
			if(arg == typeof(object))
				arg = null;
			return arg;
		}
		/// <summary>
		/// Takes the first public property named Item whose type is not object; an ArrayList
		/// indexer returns object and is skipped.
		/// </summary>
		public static Type GetIndexerPropertyType(Type listType) {
			PropertyInfo[] properties = listType.GetProperties();
			for(int i = 0; i < properties.Length; i++) {
				if("Item".Equals(properties[i].Name, StringComparison.Ordinal) && properties[i].PropertyType != typeof(object))
					return properties[i].PropertyType;
			}
			return null;
		}
		/// <summary>
		/// isGenericIListRowType is true whenever the indexer gave nothing, even if the generic
		/// lookup also returns null.
		/// </summary>
		public static Type GetRowType(Type listType, out bool isGenericIListRowType) {
			isGenericIListRowType = false;
			Type rowType = GetIndexerPropertyType(listType);
			if(rowType == null) {
				rowType = GetGenericIListType(listType);
				isGenericIListRowType = true;
			}
			return rowType;
		}
		/// <summary>
		/// Unlike GetIndexerPropertyType, this also returns an Item property of type object.
		/// </summary>
		public static PropertyInfo GetIndexerProperty(this Type type) {
			PropertyInfo[] properties = type.GetProperties();
			for (int i = 0; i < properties.Length; i++) {
				if ("Item".Equals(properties[i].Name, StringComparison.Ordinal))
					return properties[i];
			}
			return null;
		}
		/// <summary>
		/// Same lookup as GetGenericTypeArgument, exposed as an extension method.
		/// </summary>
		public static Type GetSingleGenericArgumentType(this Type genericType, Type genericTypeDefinition) {
			if (genericType == null) return null;
			if (genericType.IsInterface && genericType.IsGenericType && genericType.GetGenericTypeDefinition() == genericTypeDefinition) {
				return genericType.GetGenericArguments()[0];
			}
			foreach (Type interfaceType in genericType.GetInterfaces()) {
				if (interfaceType.IsGenericType && interfaceType.GetGenericTypeDefinition() == genericTypeDefinition) {
					return interfaceType.GetGenericArguments()[0];
				}
			}
			return null;
		}
	}
}
