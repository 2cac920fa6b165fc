/*
 * Generic event data pairing an icon identifier of any type with the name of its changed property.
 */
using System;
namespace DevExpress.Maui.Editors.Internal {
    class IconPropertyChangedEventArgs<T> : EventArgs {
        public T IconType { get; }
        public string PropertyName { get; }
        public IconPropertyChangedEventArgs(T iconType, string propertyName) {
            this.IconType = iconType;
            this.PropertyName = propertyName;
        }
    }
}
