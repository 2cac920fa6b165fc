using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// The theme-independent resources that the light and dark theme dictionaries merge in.
	/// </summary>
	public class Generic : ResourceDictionary {
		public Generic() { }
	}
}
