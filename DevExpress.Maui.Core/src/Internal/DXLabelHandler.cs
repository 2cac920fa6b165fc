using Microsoft.Maui.Handlers;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// The label handler of DXLabel; it maps the same properties as MAUI's label handler.
	/// </summary>
	public class DXLabelHandler : LabelHandler {
		public DXLabelHandler() : base(Mapper) { }
	}
}
