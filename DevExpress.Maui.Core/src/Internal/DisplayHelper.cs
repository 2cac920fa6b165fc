using Microsoft.Maui.Devices;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// The main display's pixel density and its size in device-independent units. A display that
	/// reports no density counts as density 1.
	/// </summary>
	public static class DisplayHelper {
		static DisplayInfo Info => DeviceDisplay.Current.MainDisplayInfo;
		public static double Density => Info.Density > 0 ? Info.Density : 1;
		public static double CurrentScreenWidth => Info.Width / Density;
		public static double CurrentScreenHeight => Info.Height / Density;
	}
}
