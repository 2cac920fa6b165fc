/*
 * Calls the static Init of five controls, which for DXPopup runs its static constructor.
 */
namespace DevExpress.Maui.Controls {
    public static class Initializer {
        public static void Init() {
            BottomSheet.Init();
            DXPopup.Init();
            TabViewItem.Init();
            TabView.Init();
            ShimmerView.Init();
        }
    }
}
