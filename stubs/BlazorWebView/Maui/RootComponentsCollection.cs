// Stand-in for Microsoft.AspNetCore.Components.WebView.Maui.RootComponentsCollection (the MAUI Blazor web view).
using System.Collections.ObjectModel;

namespace Microsoft.AspNetCore.Components.WebView.Maui;

public class RootComponentsCollection : ObservableCollection<RootComponent>
{
}
