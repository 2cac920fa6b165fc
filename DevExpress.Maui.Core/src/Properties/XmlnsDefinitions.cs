using DevExpress.Maui;
using Microsoft.Maui.Controls;

// The controls of this part are used in XAML through the DevExpress namespace (xmlns:dx).
[assembly: XmlnsDefinition(XmlnsConstants.Xmlns, XmlnsConstants.ClrnsCore)]
[assembly: Microsoft.Maui.Controls.XmlnsPrefix(XmlnsConstants.Xmlns, XmlnsConstants.Prefix)]
