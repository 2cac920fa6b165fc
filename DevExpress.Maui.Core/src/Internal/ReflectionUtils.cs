/*
 * Static entry points for creating instances, reading fields, reading and writing properties, and
 * getting default values, all routed through a per-type TypeInfoItem cache. The cache is
 * thread-static, so each thread lazily builds its own dictionary and its own compiled accessors,
 * with no locking between threads. Lookups key on the instance's runtime type. The Get and Set
 * methods throw ArgumentNullException for a null instance. The Try variants return false for a
 * null instance and, where there is an out value, set it to null.
 */
using System;
using System.Collections.Generic;
namespace DevExpress.Maui.Core.Internal {
	public static class ReflectionUtils {
		/// <summary>
		/// A field initializer on a ThreadStatic field would run for only one thread, so the
		/// property below creates the dictionary on first access per thread.
		/// </summary>
		[ThreadStatic] static Dictionary<Type, TypeInfoItem> typeCache;
		static Dictionary<Type, TypeInfoItem> TypeCache => typeCache ??= new Dictionary<Type, TypeInfoItem>();
		public static object CreateInstance(Type type) {
			return GetTypeInfo(type).CreateInstance();
		}
		public static object CreateInstance(Type type, object arg) {
			return GetTypeInfo(type).CreateInstance(arg);
		}
		public static object CreateInstance(Type type, object arg1, object arg2) {
			return GetTypeInfo(type).CreateInstance(arg1, arg2);
		}
		public static object GetFieldValue(object instance, string fieldName) {
			ArgumentNullException.ThrowIfNull(instance, nameof(instance));
			return GetTypeInfo(instance.GetType()).GetFieldValue(instance, fieldName);
		}
		public static bool TryGetFieldValue(object instance, string fieldName, out object fieldValue) {
			if(instance == null) {
				fieldValue = null;
				return false;
			}
			return GetTypeInfo(instance.GetType()).TryGetFieldValue(instance, fieldName, out fieldValue);
		}
		public static object GetPropertyValue(object instance, string propertyName) {
			ArgumentNullException.ThrowIfNull(instance, nameof(instance));
			return GetTypeInfo(instance.GetType()).GetPropertyValue(instance, propertyName);
		}
		public static bool TryGetPropertyValue(object instance, string propertyName, out object propertyValue) {
			if(instance == null) {
				propertyValue = null;
				return false;
			}
			return GetTypeInfo(instance.GetType()).TryGetPropertyValue(instance, propertyName, out propertyValue);
		}
		public static void SetPropertyValue(object instance, string propertyName, object value) {
			ArgumentNullException.ThrowIfNull(instance, nameof(instance));
			GetTypeInfo(instance.GetType()).SetPropertyValue(instance, propertyName, value);
		}
		public static bool TrySetPropertyValue(object instance, string propertyName, object value) {
			if(instance == null) {
				return false;
			}
			return GetTypeInfo(instance.GetType()).TrySetPropertyValue(instance, propertyName, value);
		}
		public static object GetDefaultValue(Type type) {
			return GetTypeInfo(type).GetDefaultValue();
		}
		static TypeInfoItem GetTypeInfo(Type type) {
			// Keyed by exact Type, so a derived type gets its own entry and its own compiled
			// accessors.
			return TypeCache.GetOrAdd(type, () => new TypeInfoItem(type));
		}
	}
}
