/*
 * Register only sets a private static flag marking registration as done.
 */
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.Grid {
    public static class Registrar {
        static bool initialized;

        public static void Register() {
            initialized = true;
        }

    }
}
