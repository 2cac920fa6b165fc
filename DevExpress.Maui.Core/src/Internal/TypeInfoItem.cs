/*
 * Per-type cache of reflection accessors. It creates instances, reads fields, and reads or writes
 * properties by name on components of one type. Each accessor is built on first use and kept in a
 * dictionary keyed by name. Property names containing a dot are treated as paths and served by a
 * complex accessor; other names get a plain accessor built from the type and its property
 * descriptor. Get and Set throw ArgumentException for names that resolve to nothing, while the Try
 * methods return false for that and for any failure of the access itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
namespace DevExpress.Maui.Core.Internal {
    class TypeInfoItem {
        /// <summary>
        /// Descriptors are read once here, so later lookups by name only index this collection.
        /// </summary>
        public TypeInfoItem(Type componentType) {
            this.ComponentType = componentType;
            this.PropertyDescriptors = TypeDescriptor.GetProperties(componentType);
        }
        public Type ComponentType { get; private set; }
        Dictionary<string, FieldInfoItem> Fields { get; set; }
        Dictionary<string, IPropertyInfoItem> Properties { get; set; }
        PropertyDescriptorCollection PropertyDescriptors { get; set; }
        DefaultInfoItem DefaultInfoItem { get; set; }
        ConstructorInfoItem ConstructorInfoItem { get; set; }
        /// <summary>
        /// The constructor accessor is built on the first call to any CreateInstance overload and
        /// shared by all three.
        /// </summary>
        public object CreateInstance() {
            if(ConstructorInfoItem == null)
                ConstructorInfoItem = new ConstructorInfoItem(ComponentType);
            return ConstructorInfoItem.CreateInstance();
        }
        public object CreateInstance(object arg) {
            if(ConstructorInfoItem == null)
                ConstructorInfoItem = new ConstructorInfoItem(ComponentType);
            return ConstructorInfoItem.CreateInstance(arg);
        }
        public object CreateInstance(object arg1, object arg2) {
            if(ConstructorInfoItem == null)
                ConstructorInfoItem = new ConstructorInfoItem(ComponentType);
            return ConstructorInfoItem.CreateInstance(arg1, arg2);
        }
        /// <summary>
        /// The dictionaries start as null and are created on first use, so a type that is never
        /// queried allocates none.
        /// </summary>
        public object GetFieldValue(object component, string fieldName) {
            if(Fields == null)
                Fields = new Dictionary<string, FieldInfoItem>();
            var fieldInfo = DictionaryExt.Get(Fields, fieldName);
            if(fieldInfo == null) {
                // Only a successful lookup is cached, so an unknown name is looked up again, and
                // throws again, on every call.
                fieldInfo = FieldInfoItem.Create(ComponentType, fieldName);
                if(fieldInfo == null)
                    throw new ArgumentException("Invalid field name.");
                Fields[fieldName] = fieldInfo;
            }
            return fieldInfo.GetValue(component);
        }
        public bool TryGetFieldValue(object component, string fieldName, out object fieldValue) {
            if(Fields == null)
                Fields = new Dictionary<string, FieldInfoItem>();
            var fieldInfo = DictionaryExt.Get(Fields, fieldName);
            if(fieldInfo == null) {
                fieldInfo = FieldInfoItem.Create(ComponentType, fieldName);
                if(fieldInfo == null) {
                    fieldValue = null;
                    return false;
                }
                Fields[fieldName] = fieldInfo;
            }
            // Only the read itself is guarded: an exception there becomes false with a null value,
            // while a successful read of null still returns true.
            try {
                fieldValue = fieldInfo.GetValue(component);
            }
            catch {
                fieldValue = null;
                return false;
            }
            return true;
        }
        public object GetPropertyValue(object component, string propertyName) {
            if(Properties == null)
                Properties = new Dictionary<string, IPropertyInfoItem>();
            var propertyInfo = DictionaryExt.Get(Properties, propertyName);
            if(propertyInfo == null) {
                // A dotted-path accessor is built from the component passed on the first call for
                // that name and is then reused for later components.
                if(propertyName.Contains('.'))
                    propertyInfo = ComplexPropertyInfoItem.Create(component, propertyName);
                else
                    propertyInfo = PropertyInfoItem.Create(ComponentType, propertyName, PropertyDescriptors[propertyName]);
                if(propertyInfo == null)
                    throw new ArgumentException("Invalid property name.");
                Properties[propertyName] = propertyInfo;
            }
            return propertyInfo.GetValue(component);
        }
        public void SetPropertyValue(object component, string propertyName, object value) {
            if(Properties == null)
                Properties = new Dictionary<string, IPropertyInfoItem>();
            var propertyInfo = DictionaryExt.Get(Properties, propertyName);
            if(propertyInfo == null) {
                if(propertyName.Contains('.'))
                    propertyInfo = ComplexPropertyInfoItem.Create(component, propertyName);
                else
                    propertyInfo = PropertyInfoItem.Create(ComponentType, propertyName, PropertyDescriptors[propertyName]);
                if(propertyInfo == null)
                    throw new ArgumentException("Invalid property name.");
                Properties[propertyName] = propertyInfo;
            }
            propertyInfo.SetValue(component, value);
        }
        public bool TryGetPropertyValue(object component, string propertyName, out object propertyValue) {
            if(Properties == null)
                Properties = new Dictionary<string, IPropertyInfoItem>();
            var propertyInfo = DictionaryExt.Get(Properties, propertyName);
            if(propertyInfo == null) {
                if(propertyName.Contains('.'))
                    propertyInfo = ComplexPropertyInfoItem.Create(component, propertyName);
                else
                    propertyInfo = PropertyInfoItem.Create(ComponentType, propertyName, PropertyDescriptors[propertyName]);
                // Unlike GetPropertyValue, an unresolved name gives false and a null value here. A
                // failed lookup is not cached, so it is tried again on the next call.
                if(propertyInfo == null) {
                    propertyValue = null;
                    return false;
                }
                Properties[propertyName] = propertyInfo;
            }
            try {
                propertyValue = propertyInfo.GetValue(component);
            }
            catch {
                propertyValue = null;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false both for an unresolved name and for any exception thrown by the setter.
        /// </summary>
        public bool TrySetPropertyValue(object component, string propertyName, object value) {
            if(Properties == null)
                Properties = new Dictionary<string, IPropertyInfoItem>();
            var propertyInfo = DictionaryExt.Get(Properties, propertyName);
            if(propertyInfo == null) {
                if(propertyName.Contains('.'))
                    propertyInfo = ComplexPropertyInfoItem.Create(component, propertyName);
                else
                    propertyInfo = PropertyInfoItem.Create(ComponentType, propertyName, PropertyDescriptors[propertyName]);
                if(propertyInfo == null)
                    return false;
                Properties[propertyName] = propertyInfo;
            }
            try {
                propertyInfo.SetValue(component, value);
            }
            catch {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The default-value accessor is built on the first call and reused afterwards.
        /// </summary>
        public object GetDefaultValue() {
            if(this.DefaultInfoItem == null)
                DefaultInfoItem = new DefaultInfoItem(ComponentType);
            return DefaultInfoItem.GetValue();
        }
    }
}
