/*
 * Event data pairing a check-edit icon type with the name of the property that changed on it, both
 * set once in the constructor.
 */
using System;
namespace DevExpress.Maui.Editors.Internal {
    class CheckEditIconPropertyChangedEventArgs : EventArgs {
        public CheckEditIconType IconType { get; }
        public string PropertyName { get; }
        public CheckEditIconPropertyChangedEventArgs(CheckEditIconType iconType, string propertyName) {
            this.IconType = iconType;
            this.PropertyName = propertyName;
        }
    }
}
