using DevExpress.Maui.CollectionView;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DevExpress.Maui.Editors.Internal {
    [XamlFilePath("Common/FilteringUI/FilteringUIResourceDictionary.xaml")]
    public partial class FilteringUIResourceDictionary : ResourceDictionary {}
}
