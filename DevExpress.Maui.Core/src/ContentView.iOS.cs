/*
 * Supplies empty iOS versions of the draw-setup and size-change hooks of DXContentView.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui;

namespace DevExpress.Maui.Core {
	public partial class DXContentView {
		#region: Methods
		void InitializeDrawCore() {
		}
		void RaiseSizeChanged(Size value) {
		}
		#endregion: Methods
	}
}
