using Microsoft.Maui.Graphics;
using DevExpress.Maui.Editors.Themes;
namespace DevExpress.Maui.Editors {
}
