using DevExpress.Utils.Filtering.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using DevExpress.Data.Filtering;
using DevExpress.Maui.CollectionView.Internal;

namespace DevExpress.Maui.Editors.Internal
{
    public partial class FilteringUIResourceDictionary : Microsoft.Maui.Controls.ResourceDictionary
    {
    }
}
