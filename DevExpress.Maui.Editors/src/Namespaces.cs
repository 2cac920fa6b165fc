// Namespaces that files of this part name in a `using` but take no type from: declared here so the
// usings resolve (the types they held in the product are not part of this build).
namespace DevExpress.Maui.Core.Native { }
namespace DevExpress.Maui.Native { }
namespace DevExpress.Maui.Utils { }
namespace DevExpress.Maui.DataProviders { }
namespace DevExpress.Maui.Common.Extensions.Logger { }
namespace DevExpress.Maui.Core.Internal.Logger { }
namespace DevExpress.Maui.Core.Internal.ArrayView { }
namespace DevExpress.Maui.Core.Internal.Renderers { }
namespace DevExpress.Maui.Editors.Native { }
namespace DevExpress.Maui.Editors.Helpers { }
namespace DevExpress.Maui.Editors.Handlers { }
namespace DevExpress.Mvvm.Native { }
namespace DevExpress.Utils.Filtering.Internal { }
namespace DevExpress.Data.Helpers { }
namespace DevExpress.Data.Extensions { }
namespace DevExpress.iOS.Platform { }
