/*
 * Property-only attribute that carries a single target type, fixed at construction and exposed
 * read-only.
 */
using System;

namespace DevExpress.Maui.Core {
    [AttributeUsage(AttributeTargets.Property)]
    public class DXStyleTargetTypeAttribute : Attribute {
        public DXStyleTargetTypeAttribute(Type targetType) {
            TargetType = targetType;
        }

        public Type TargetType { get; }
    }
}
