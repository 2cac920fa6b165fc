/*
 * Event data naming which icon type was clicked, fixed at construction.
 */
using System;
namespace DevExpress.Maui.Editors.Internal {
    class IconClickedEventArgs : EventArgs {
        public IconClickedEventArgs(IconType iconType) {
            IconType = iconType;
        }
        public IconType IconType { get; private set; }
    }
}
