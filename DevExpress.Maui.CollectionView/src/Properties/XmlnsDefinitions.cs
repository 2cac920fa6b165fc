using DevExpress.Maui;
using Microsoft.Maui.Controls;

// The app's XAML reaches the collection view types (ZenbeDor, SwipeContainer, ...) through the
// shared DevExpress XML namespace.
[assembly: XmlnsDefinition(XmlnsConstants.Xmlns, XmlnsConstants.ClrnsCollectionView)]
