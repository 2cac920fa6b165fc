/*
 * Casing options; Normal is 0 and therefore the default value.
 */
namespace DevExpress.Maui.Editors {
	public enum CharacterCasing {
		Normal,
		Upper,
		Lower
	}
}
