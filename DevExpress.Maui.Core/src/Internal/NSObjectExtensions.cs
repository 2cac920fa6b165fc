using Foundation;
using ObjCRuntime;

namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// A native object is disposed once its handle is released; a null reference counts as
    /// disposed, so callers can test a reference they have already cleared.
    /// </summary>
    public static class NSObjectExtensions {
        public static bool IsDisposed(this NSObject obj) => obj == null || obj.Handle == NativeHandle.Zero;
    }
}
