namespace DevExpress.iOS.Editors {
	using ObjCRuntime;
	using Foundation;
	using UIKit;
	using CoreGraphics;
	using CoreAnimation;
	
	public static class Registrar {
		private static bool initialized;
		public static void Register()
		{
			Registrar.initialized = true;
		}
	}
}
