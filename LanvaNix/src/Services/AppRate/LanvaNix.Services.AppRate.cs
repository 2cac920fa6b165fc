/*
 * Adapts the injected plugin rating service to the platform rating interface, forwarding each rate
 * request with a fixed false argument.
 */
namespace LanvaNix.Services.AppRate
{
	//APP RATE
	public class AppRatingImplementationiOS : Services.RateApp.IPlatformAppRating
	{
		protected readonly Plugin.Maui.AppRating.IAppRating appRatingService;
		public AppRatingImplementationiOS(Plugin.Maui.AppRating.IAppRating appRatingService)
		{
			// Rejecting null here keeps later rate calls from dereferencing null.
			ArgumentNullException.ThrowIfNull(appRatingService, nameof(appRatingService));
			this.appRatingService = appRatingService;
		}

		public Task PerformInAppRateAsync() => appRatingService.PerformInAppRateAsync(false);
	}
}
