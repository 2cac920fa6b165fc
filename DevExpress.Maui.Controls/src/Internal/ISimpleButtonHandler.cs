/*
 * Extends the MAUI element handler with parameterless map methods for a button's colors, border,
 * corners, icon, font, shadow, ripple effect, enabled state, text, content and content alignment.
 * Background, text, border and icon colors each have separate normal, pressed and disabled map
 * methods.
 */
using Microsoft.Maui;

namespace DevExpress.Maui.Controls.Internal;

public interface ISimpleButtonHandler : IElementHandler
{
	void MapBackgroundColor();
	void MapDisabledBackgroundColor();
	void MapPressedBackgroundColor();
	void MapTextColor();
	void MapDisabledTextColor();
	void MapPressedTextColor();
	void MapPadding();
	void MapBorderColor();
	void MapPressedBorderColor();
	void MapDisabledBorderColor();
	void MapCornerRadius();
	void MapBorderThickness();
	void MapCornerMode();
	void MapIcon();
	void MapIconColor();
	void MapPressedIconColor();
	void MapDisabledIconColor();
	void MapIconIndent();
	void MapIconVisible();
	void MapIconHorizontalPosition();
	void MapFontAttributes();
	void MapFontFamily();
	void MapFontSize();
	void MapShowShadow();
	void MapUseRippleEffect();
	void MapIsEnabled();
	void MapText();
	void MapContent();
	void MapHorizontalContentAlignment();
	void MapVerticalContentAlignment();
}
