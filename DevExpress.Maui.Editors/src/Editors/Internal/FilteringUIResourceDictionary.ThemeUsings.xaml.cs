namespace DevExpress.Maui.Editors.Internal {
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Xaml;
    using Microsoft.Maui.Graphics;
    using Microsoft.Maui.Controls.Shapes;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;
    using DevExpress.Maui.Editors;
    using DevExpress.Maui.Editors.Themes;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Shapes;
    using Microsoft.Maui.Controls.Xaml;
    using Microsoft.Maui.Graphics;
    public partial class FilteringUIResourceDictionary : ResourceDictionary {
    }
}
