using System;
using System.Threading.Tasks;
using AsyncAwaitBestPractices;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix.Services.SolviTro;

#pragma warning disable CA1416

namespace LanvaNix.Features.WebView
{
	public partial class WebViewPage : MauiContentPage<WebViewViewModel>
	{
		/// <summary>
		/// Set on the first Navigated and never reset, so the loading indicator appears only for
		/// the first load, not later in-page navigations.
		/// </summary>
		private bool hasWebViewNavigated;

		public WebViewPage(WebViewViewModel viewModel) : base(viewModel)
		{
			InitializeComponent();

			hasWebViewNavigated = false;
		}

		/// <summary>
		/// Opacity is reset because the earlier fade leaves it at 0, and IsVisible alone would show
		/// nothing.
		/// </summary>
		protected virtual void OnWebViewNavigating(object? sender, WebNavigatingEventArgs e)
		{
			// If the Webview hasn't navigatd yet, show the loading indicator

			if (hasWebViewNavigated is false)
			{
				// Display loading indicator while page loads
				this.loadingIndicatorContainer.IsVisible = true;
				this.loadingIndicatorContainer.Opacity = 1;
				this.loadingIndicator.IsRunning = true;
			}
		}

		/// <summary>
		/// async void because it is an event handler; exceptions in the body are caught here so
		/// they cannot crash the app.
		/// </summary>
		protected virtual async void OnWebViewNavigated(object? sender, WebNavigatedEventArgs e)
		{
			// Fade out loading indicator on start of page load

			hasWebViewNavigated = true;

			// Fade runs without awaiting so script injection is not delayed by the 300 ms
			// animation.
			FadeOutLoadingIndicatorAsync().SafeFireAndForget(continueOnCapturedContext: false);

			// Inject SolviTro JS after page load or just return if no Consent needed
			try
			{
				// Inject previous consent
				var solviTroJS = GetSolviTroJSScript(ViewModel.ItemUrl);
				// An empty URL yields an empty script, and then nothing is injected.
				if (string.IsNullOrWhiteSpace(solviTroJS))
					return;

				// Runs on every Navigated, so consent is re-applied after each page load, not just
				// the first.
				await WebView.EvaluateJavaScriptAsync($"javascript:{solviTroJS}");
			}
			catch (Exception ex)
			{
				// Injection failure is only logged; the page stays usable without the stored
				// consent.
				Console.WriteLine("Error while injecting javascript: " + ex);
			}
		}

		/// <summary>
		/// Returns empty for a blank URL without creating the consent service.
		/// </summary>
		protected virtual string GetSolviTroJSScript(string url)
		{
			if (string.IsNullOrWhiteSpace(url))
			{
				return string.Empty;
			}

			// A new service is created and initialised on each call, so nothing is held between
			// navigations.
			var extConsentService = new OTExternalConsent();

			extConsentService.Initialize();

			return extConsentService.GetJSConsentForWebview();
		}

		/// <summary>
		/// Marshalled to the main thread because the handler's continuation may not be on it.
		/// </summary>
		protected virtual async Task FadeOutLoadingIndicatorAsync()
		{
			await MainThread.InvokeOnMainThreadAsync(async () =>
			{
				// A failed or cancelled fade is ignored so the indicator is still stopped and
				// hidden below.
				try
				{
					// fade
					await this.loadingIndicatorContainer.FadeTo(0, 300);
				}
				catch { }
				this.loadingIndicator.IsRunning = false;
				this.loadingIndicatorContainer.IsVisible = false;
			});
		}
	}
}
