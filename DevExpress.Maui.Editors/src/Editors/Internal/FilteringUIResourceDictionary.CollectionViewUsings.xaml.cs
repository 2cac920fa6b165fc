using DevExpress.Maui.CollectionView;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DevExpress.Maui.Editors.Internal {
    public partial class FilteringUIResourceDictionary : ResourceDictionary {}
}
