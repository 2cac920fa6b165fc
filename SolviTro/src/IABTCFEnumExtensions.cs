/*
 * Turns enum members into the strings held in their EnumMember attributes, and turns strings back
 * into USTemplate members. Each getValue finds the member's field by name through reflection and
 * passes it to getCustomAttributeValue, which returns the attribute's Value.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace SolviTro
{
    public static class IABTCFEnumExtensions
    {
        /// <summary>
        /// The overloads for these four enums are picked ahead of the generic version, but all of
        /// them take the same reflection path.
        /// </summary>
        public static string getValue(this TELDANIXEnums.IABTCFVersion version)
        {
            FieldInfo fi = version.GetType().GetField(version.ToString());
            return getCustomAttributeValue(fi);
        }
        public static string getValue(this TELDANIXEnums.IABTCFPrefix prefix)
        {
            FieldInfo fi = prefix.GetType().GetField(prefix.ToString());
            return getCustomAttributeValue(fi);
        }
        public static string getValue(this TELDANIXEnums.IABTCFJson jsonValue)
        {
            FieldInfo fi = jsonValue.GetType().GetField(jsonValue.ToString());
            return getCustomAttributeValue(fi);
        }

        public static string getValue(this TELDANIXEnums.IABTypes type)
        {
            var fi = type.GetType().GetField(type.ToString());
            return getCustomAttributeValue(fi);
        }

        /// <summary>
        /// There is no type constraint, so this compiles for any type. It yields a value only for
        /// enum members that carry the attribute.
        /// </summary>
        public static string getValue<T>(this T enumCase)
        {
            FieldInfo fi = enumCase.GetType().GetField(enumCase.ToString());
            return getCustomAttributeValue(fi);
        }

        /// <summary>
        /// Scans every member without stopping, so if two members share a value the last one wins.
        /// For example, "CPRA" gives california, while an unknown or differently cased string gives
        /// null.
        /// </summary>
        public static TELDANIXEnums.USTemplate? getUSTemplate(this string value)
        {
            TELDANIXEnums.USTemplate? templateState = null;
            var enums = Enum.GetValues(typeof(TELDANIXEnums.USTemplate)).Cast<TELDANIXEnums.USTemplate>();
            foreach (var template in enums)
            {
                if (template.getValue() == value)
                    templateState = template;
            }
            return templateState;
        }

        private static String getCustomAttributeValue(FieldInfo fieldInfo)
        {
            // Reads only attributes declared on the field itself. A member without EnumMember
            // makes attributes[0] throw, and a null fieldInfo throws before that.
            var attributes = (EnumMemberAttribute[])fieldInfo.GetCustomAttributes(typeof(EnumMemberAttribute), false);
            return attributes[0].Value;
        }
    }
}
