using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Editors {
}
