/*
 * Extends the MAUI element handler with parameterless map methods for loading state, content,
 * loading view and wave settings.
 */
using Microsoft.Maui;

namespace DevExpress.Maui.Controls.Internal;

public interface IShimmerViewHandler : IElementHandler
{
	void MapIsLoading();
	void MapContent();
	void MapLoadingView();
	void MapWaveAngle();
	void MapWaveDuration();
	void MapWaveBackgroundOpacity();
	void MapWaveOpacity();
	void MapWaveWidth();
}
