using DevExpress.Maui.Core;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Editors.Native;
using DevExpress.Maui.Editors.Internal;
namespace DevExpress.Maui.Editors.Internal {
}
