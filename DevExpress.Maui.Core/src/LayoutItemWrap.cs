/*
 * Three wrap choices for layout items; NoWrap is the zero, default value.
 */
namespace DevExpress.Maui.Core {
	public enum LayoutItemWrap {
		NoWrap,
		Regular,
		Flex,
	}
}
