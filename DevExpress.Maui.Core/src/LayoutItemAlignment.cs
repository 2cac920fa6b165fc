/*
 * Eight alignment choices for layout items, running from edges and fill to even spacing.
 */
namespace DevExpress.Maui.Core {
	public enum LayoutItemAlignment {
		Start,
		Center,
		End,
		Fill,
		FillUniform,
		SpaceBetween,
		SpaceAround,
		SpaceEvenly,
	}
}
