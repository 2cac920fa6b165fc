namespace DevExpress.Maui.Core {
	/// <summary>
	/// The predefined seed colours a Theme's palettes are built from.
	/// </summary>
	public enum ThemeSeedColor {
		Purple,
		Violet,
		DeepSeaBlue,
		DarkCerulean,
		TealGreen,
		DarkGreen,
		Green,
		Brown,
		Red,
	}
}
