using System;
using Microsoft.Maui.Devices;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Platform switches. This build is the iOS one: iOS is true and Platform picks the iOS value.
	/// </summary>
	public static class ON {
		public static bool iOS => true;
		public static bool Android => false;
		public static T Platform<T>(T android, T iOS) => iOS;
		/// <summary>
		/// Calls handler(owner) each time the display orientation changes, until the returned
		/// handle is disposed.
		/// </summary>
		public static IDisposable OrientationChanged<T>(T owner, Action<T> handler) {
			return new OrientationSubscription<T>(owner, handler);
		}
		sealed class OrientationSubscription<T> : IDisposable {
			readonly T owner;
			readonly Action<T> handler;
			DisplayOrientation orientation;
			public OrientationSubscription(T owner, Action<T> handler) {
				this.owner = owner;
				this.handler = handler;
				orientation = DeviceDisplay.Current.MainDisplayInfo.Orientation;
				DeviceDisplay.Current.MainDisplayInfoChanged += OnMainDisplayInfoChanged;
			}
			void OnMainDisplayInfoChanged(object sender, DisplayInfoChangedEventArgs e) {
				if(e.DisplayInfo.Orientation == orientation)
					return;
				orientation = e.DisplayInfo.Orientation;
				handler(owner);
			}
			public void Dispose() {
				DeviceDisplay.Current.MainDisplayInfoChanged -= OnMainDisplayInfoChanged;
			}
		}
	}
}
