/*
 * Reports to the platform service interface whether the calling thread is the iOS main thread.
 */
using DevExpress.Maui.Core.Internal;
using Foundation;

namespace DevExpress.Maui.Core {
	class ThreadUtilsService : NSObject, IPlatformThreadUtilsService {
		#region IPlatformThreadUtilsService
		public bool IsMainThread => NSThread.Current.IsMainThread;
		#endregion
	}
}
