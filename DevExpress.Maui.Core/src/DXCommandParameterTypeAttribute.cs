/*
 * Attribute for properties that records a parameter type given at construction, plus an optional
 * description that can be set only in an object initializer.
 */
using System;

namespace DevExpress.Maui.Core {
    [AttributeUsage(AttributeTargets.Property)]
    public class DXCommandParameterTypeAttribute : Attribute {
        public DXCommandParameterTypeAttribute(Type parameterType) {
            ParameterType = parameterType;
        }
        public Type ParameterType { get; }
        
        public string? Description { get; init; } = null;
    }
}
