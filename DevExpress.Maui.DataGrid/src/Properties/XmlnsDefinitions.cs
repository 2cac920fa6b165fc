using DevExpress.Maui;
using Microsoft.Maui.Controls;

// The app's XAML reaches the grid types (DataGridView, TextColumn, the appearance elements, ...)
// through the shared DevExpress XML namespace.
[assembly: XmlnsDefinition(XmlnsConstants.Xmlns, XmlnsConstants.ClrnsDataGrid)]
