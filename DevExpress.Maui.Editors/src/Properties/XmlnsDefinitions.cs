using DevExpress.Maui;
using Microsoft.Maui.Controls;

// The app's XAML reaches the editors (TextEdit, NumericEdit, ComboBoxEdit, Chip, ...) and the data
// form through the shared DevExpress XML namespace.
[assembly: XmlnsDefinition(XmlnsConstants.Xmlns, XmlnsConstants.ClrnsEditors)]
[assembly: XmlnsDefinition(XmlnsConstants.Xmlns, XmlnsConstants.ClrnsDataForm)]
