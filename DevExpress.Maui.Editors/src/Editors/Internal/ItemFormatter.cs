/*
 * Turns an item into display text by reading a named member through a cached PropertyAccessor.
 * With no member name set, it falls back to ToString. The accessor is rebuilt when the member name
 * changes or when an item's runtime type differs from the type the accessor was built for.
 */
namespace DevExpress.Maui.Editors.Internal {
    using System;
    using DevExpress.Maui.Core.Internal;
    class ItemFormatter {
        PropertyAccessor propertyInfo;
        /// <summary>
        /// Starts true so the first lookup builds an accessor.
        /// </summary>
        bool needsUpdatePropertyInfo = true;
        string memberName;
        public string MemberName {
            get {
                return memberName;
            }
            set {
                if(object.Equals(memberName, value)) {
                    return;
                }
                memberName = value;
                needsUpdatePropertyInfo = true;
                // Raised only when the name actually changes.
                MemberNameChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler MemberNameChanged;
        public string Format(object item) {
            if(item == null) {
                return null;
            }
            if(string.IsNullOrEmpty(MemberName)) {
                return item.ToString();
            }
            // A null member value yields null text rather than an empty string.
            return GetMemberValue(item)?.ToString();
        }
        public object GetMemberValue(object obj) {
            if(ShouldUpdatePropertyInfo(obj)) {
                UpdatePropertyInfo(obj);
            }
            if(propertyInfo == null) {
                // When no accessor was produced for the type and name, the object's own ToString
                // is used.
                return obj?.ToString();
            }
            return propertyInfo.GetValue(obj);
        }
        bool ShouldUpdatePropertyInfo(object obj) {
            if(propertyInfo == null) {
                return true;
            }
            // Items of different types in turn cause a rebuild on each alternation. Items of one
            // type reuse the accessor.
            return needsUpdatePropertyInfo || propertyInfo.ObjectType != obj.GetType();
        }
        void UpdatePropertyInfo(object template) {
            propertyInfo = PropertyAccessor.Create(
                template.GetType(),
                MemberName);
            needsUpdatePropertyInfo = false;
        }
    }
}
