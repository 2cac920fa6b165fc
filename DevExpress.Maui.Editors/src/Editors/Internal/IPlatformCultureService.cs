/*
 * Internal query for whether the platform culture uses 24-hour time.
 */
namespace DevExpress.Maui.Editors.Internal {
	internal interface IPlatformCultureService {
		bool Is24HourFormatCulture { get; }
	}
}
