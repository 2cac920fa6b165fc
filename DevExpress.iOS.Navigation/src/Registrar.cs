using UIKit;
using Foundation;
using ObjCRuntime;
using CoreGraphics;
using CoreAnimation;
#if __TVOS__
using AVKit;
#endif

namespace DevExpress.iOS.Navigation {
    public static class Registrar {
        static bool initialized;

        public static void Register() {
            Registrar.initialized = true;
        }
    }
}
