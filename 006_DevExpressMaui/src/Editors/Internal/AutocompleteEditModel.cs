using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Editors.Native;
using INativeAutocomplete = DevExpress.Maui.Editors.Native.INativeAutocomplete;
namespace DevExpress.Maui.Editors.Internal {
}
