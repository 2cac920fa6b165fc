/*
 * Runs an action on the main thread, at once when already on it, otherwise queued through the
 * current application's dispatcher without waiting.
 */
using System;
using Foundation;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core {
	public static class ThreadUtils {
		public static bool IsMainThread => NSThread.Current.IsMainThread;
		public static void RunSafe(Action action) {
			if(IsMainThread) {
				action();
				return;
			}
			Application.Current.Dispatcher.Dispatch(action);
		}
	}
}
