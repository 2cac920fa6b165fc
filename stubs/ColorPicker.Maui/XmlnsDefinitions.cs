// Stand-in for ColorPicker.Maui: its XAML namespace.
using Microsoft.Maui.Controls;

[assembly: XmlnsDefinition("https://trungnt2910.github.io/schemas/maui/2022/colorpicker", "ColorPicker.Maui")]
