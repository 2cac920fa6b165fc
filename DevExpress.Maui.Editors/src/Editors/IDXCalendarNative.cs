/*
 * Internal calendar contract: refresh or rebuild, reset the view, and query or perform forward and
 * backward navigation with optional animation.
 */
using DevExpress.Maui.Editors.Internal;
using DevExpress.Maui.Editors.Native;
namespace DevExpress.Maui.Editors {
	internal interface IDXCalendarNative {
		void Update();
		void Rebuild();
		void ResetToDefaultView();
		bool CanNavigateForward();
		bool CanNavigateBackward();
		void NavigateForward(bool animated);
		void NavigateBackward(bool animated);
	}
}
