using System.ComponentModel.DataAnnotations;
using DevExpress.Maui.Editors;
using DevExpress.Maui.DataForm.Internal;
using DevExpress.Maui.Core;
using DevExpress.Maui.Utils;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.DataForm {
}
