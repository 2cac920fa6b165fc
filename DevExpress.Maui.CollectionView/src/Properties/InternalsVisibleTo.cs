using System.Runtime.CompilerServices;

// The data grid fills and clears the swipe and group event args it shares with the collection view.
[assembly: InternalsVisibleTo("DevExpress.Maui.DataGrid")]
