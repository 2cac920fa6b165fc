using System.Runtime.CompilerServices;

// The MAUI control parts built on Core use its internals (DevExpressHandlers, connectors, ...).
[assembly: InternalsVisibleTo("DevExpress.Maui.CollectionView")]
[assembly: InternalsVisibleTo("DevExpress.Maui.Controls")]
[assembly: InternalsVisibleTo("DevExpress.Maui.DataGrid")]
[assembly: InternalsVisibleTo("DevExpress.Maui.Editors")]
