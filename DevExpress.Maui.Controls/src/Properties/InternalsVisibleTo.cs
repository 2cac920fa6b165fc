using System.Runtime.CompilerServices;

// The editors drive the popup and bottom sheet that host their pickers through the controls' internals.
[assembly: InternalsVisibleTo("DevExpress.Maui.Editors")]
