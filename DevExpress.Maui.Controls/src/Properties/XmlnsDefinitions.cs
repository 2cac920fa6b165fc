using DevExpress.Maui;
using Microsoft.Maui.Controls;

// The app's XAML reaches the controls (BottomSheet, TabView, ShimmerView, DXPopup, ...) through the
// shared DevExpress XML namespace.
[assembly: XmlnsDefinition(XmlnsConstants.Xmlns, XmlnsConstants.ClrnsControls)]
