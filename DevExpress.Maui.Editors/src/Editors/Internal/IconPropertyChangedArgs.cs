/*
 * Holds an icon type and the name of a changed property, both set once in the constructor.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;
namespace DevExpress.Maui.Editors.Internal {
  internal class IconPropertyChangedArgs {
    public IconType IconType { get; }
    public string PropertyName { get; }
    public IconPropertyChangedArgs(IconType iconType, string propertyName) {
      IconType = iconType;
      PropertyName = propertyName;
    }
  }
}
