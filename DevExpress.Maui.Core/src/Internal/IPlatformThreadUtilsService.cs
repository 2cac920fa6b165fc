/*
 * Internal query for whether the caller is running on the main thread.
 */
namespace DevExpress.Maui.Core.Internal {
    interface IPlatformThreadUtilsService {
        bool IsMainThread { get; }
    }
}
