using System.Runtime.CompilerServices;

// The data grid builds its cell editors and filtering UI from the editors' internals.
[assembly: InternalsVisibleTo("DevExpress.Maui.DataGrid")]
// The tests drive the editors' value rules (numeric limits, filtering, the data form's generator).
[assembly: InternalsVisibleTo("LanvaNix.Tests")]
