using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Editors.Native;
namespace DevExpress.Maui.Editors.Internal {
}
