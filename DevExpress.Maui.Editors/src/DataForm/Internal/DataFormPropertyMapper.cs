using Microsoft.Maui.Graphics;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.DataForm.Internal {
}
