using System;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core {
	/// <summary>
	/// Reusable tap args: Set fills the touch position, Clear resets it.
	/// </summary>
	public class DXTapEventArgs : EventArgs {
		public Point Position { get; private set; }
		public DXTapEventArgs() { }
		public DXTapEventArgs(Point position) {
			Position = position;
		}
		internal void Set(Point position) {
			Position = position;
		}
		internal void Clear() {
			Position = Point.Zero;
		}
	}
}
