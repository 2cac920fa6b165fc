using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Utils.Helpers {
	/// <summary>
	/// Hides and restores the soft keyboard by moving focus. The Android-only steps do nothing in
	/// this iOS build.
	/// </summary>
	public static class InputHelper {
		/// <summary>
		/// The input element that had the focus when the keyboard was hidden.
		/// </summary>
		public class FocusContext {
			public VisualElement FocusedElement { get; }
			public FocusContext(VisualElement focusedElement) {
				FocusedElement = focusedElement;
			}
		}
		/// <summary>
		/// Unfocuses the focused input element on the view's page, which hides the keyboard, and
		/// gives it back as a context; null when nothing had the focus.
		/// </summary>
		public static FocusContext HideKeyboardForce(Element view) {
			Element root = view;
			while(root.Parent != null && root is not Page)
				root = root.Parent;
			var focused = Enumerate(root).OfType<InputView>().FirstOrDefault(x => x.IsFocused);
			if(focused == null)
				return null;
			focused.Unfocus();
			return new FocusContext(focused);
		}
		/// <summary>
		/// Focuses the view, or with inner set the first enabled input view inside it (the view
		/// itself when it holds none).
		/// </summary>
		public static Task FocusFirstFocusable(VisualElement view, bool inner) {
			var target = inner ? Enumerate(view).OfType<InputView>().FirstOrDefault(x => x.IsEnabled) ?? view : view;
			target.Focus();
			return Task.CompletedTask;
		}
		public static void HideKeyboardOnAndroid() { }
		public static void ShowKeyboardOnAndroid(VisualElement view) { }
		public static Task<bool> ShowKeyboardOnAndroidForceAsync(FocusContext context) => Task.FromResult(false);
		static System.Collections.Generic.IEnumerable<Element> Enumerate(Element element) {
			yield return element;
			foreach(var child in ((IElementController)element).LogicalChildren)
				foreach(var x in Enumerate(child))
					yield return x;
		}
	}
}
