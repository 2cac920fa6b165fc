/*
 * Abstract appearance base for filter items; it only forwards its owner to ActualAppearanceBase.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors {
	public abstract class FilterItemBaseActualAppearance : ActualAppearanceBase {
		protected FilterItemBaseActualAppearance(IAppearanceOwner owner) : base(owner) { }
	}
}
