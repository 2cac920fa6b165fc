/*
 * Reflection shortcuts that look up instance members by name on an object's runtime type,
 * including non-public ones, and read or invoke them.
 */
using System;
using System.Reflection;
namespace DevExpress.Maui.Core.Internal {
    static class ReflectionHelper {
        public static MemberInfo GetMember(object obj, MemberTypes memberType, string memberName) {
            Type objType = obj.GetType();
            // Walks from the runtime type up through its base types, because a lookup with
            // NonPublic does not return private members declared on base classes. The most derived
            // match wins, and members declared only on Object are never reached.
            do {
                MemberInfo[] members = objType.GetMember(memberName, memberType, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if(members.Length > 0)
                    return members[0];
                objType = objType.BaseType;
            }
            while(objType != typeof(object));
            return null;
        }
        public static MethodInfo GetMethod(object obj, string methodName) {
            return GetMember(obj, MemberTypes.Method, methodName) as MethodInfo;
        }
        public static PropertyInfo GetProperty(object obj, string propertyName) {
            return GetMember(obj, MemberTypes.Property, propertyName) as PropertyInfo;
        }
        public static FieldInfo GetField(object obj, string fieldName) {
            return GetMember(obj, MemberTypes.Field, fieldName) as FieldInfo;
        }
        /// <summary>
        /// The as cast yields null when the stored value is not a T.
        /// </summary>
        public static T GetPropertyValue<T>(object obj, string propertyName) where T : class {
            return GetProperty(obj, propertyName).GetValue(obj, null) as T;
        }
        public static T GetFieldValue<T>(object obj, string fieldName) where T : class {
            return GetField(obj, fieldName).GetValue(obj) as T;
        }
        /// <summary>
        /// The result is cast to T directly, so a mismatched type throws instead of giving null.
        /// </summary>
        public static T Invoke<T>(object obj, string methodName, params object[] args) {
            return (T)(GetMethod(obj, methodName).Invoke(obj, args));
        }
    }
}
