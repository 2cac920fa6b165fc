// Stand-in for Microsoft.AspNetCore.Components.WebView.Maui: its controls sit in MAUI's default XAML namespace.
using Microsoft.Maui.Controls;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2021/maui", "Microsoft.AspNetCore.Components.WebView.Maui")]
