#if !GENERATOR
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors.Internal {
    public partial class FilteringUIResourceDictionary : ResourceDictionary
    { 
        object LoadSwitchTemplate()
        {
            var @switch = new Switch();
            @switch.HorizontalOptions = LayoutOptions.End;
            var binding1 = new Binding("Value");
            @switch.SetBinding(Switch.IsToggledProperty, binding1);
            var binding2 = new Binding("Item.ActualAppearance.ThumbColor");
            @switch.SetBinding(Switch.OnColorProperty, binding2);
            @switch.ThumbColor = Colors.White;
            return @switch;
        }
    }
}
#endif
