using DevExpress.Maui.Editors;
using DevExpress.Maui.Editors.Internal;
namespace DevExpress.Maui.Editors.Internal {
}
