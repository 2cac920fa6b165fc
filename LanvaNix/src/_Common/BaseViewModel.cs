/*
 * Base view model that runs a page's data load from its lifecycle callbacks, tracks busy state and
 * the progress indicator, reports errors, and offers localization and navigation helpers.
 * Appearing calls LoadPage, which builds PageLoadArgs for ExecutePageLoadTask. That method runs
 * the subclass's LoadPageAsync on a background task, applies the content updates queued on a
 * DeferredPageLoadExecutor, and marks the page loaded. IsBusy blocks overlapping loads.
 * _pageWasLoaded, which SetNeedsPageLoad or HandleError clears, decides whether a later appearance
 * loads again.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LocalizationResourceManager.Maui;
using LanvaNix.ExtensionMethods;
using LanvaNix.Library.Exceptions;
using LanvaNix.Library.Maui;
using System.Linq;
using System.Text.RegularExpressions;
using LanvaNix.Services;
using LanvaNix.Services.Analytics;

namespace LanvaNix._Common;

public partial class BaseViewModel<TDataLoadOptions> : ObservableObject, IBaseViewModel, IDisposable
	where TDataLoadOptions : Enum
{
	[ObservableProperty]
	private string title;

	#region Page Load Handling

	/// <summary>
	/// Tells a load why it runs; NeedsDataLoad is true on the first load or a forced reload, so
	/// subclasses can skip fetching on repeat appearances.
	/// </summary>
	public readonly struct PageLoadArgs
	{
		public bool FirstPageLoad { get; }
		public bool ForceDataLoad { get; }
		public bool NeedsDataLoad => FirstPageLoad || ForceDataLoad;
		public TDataLoadOptions DataLoadOptions { get; }

		internal PageLoadArgs(
			bool firstPageLoad = false,
			bool forceDataLoad = false,
			TDataLoadOptions dataLoadOptions = default
		)
		{
			FirstPageLoad = firstPageLoad;
			ForceDataLoad = forceDataLoad;
			DataLoadOptions = dataLoadOptions;
		}
	}

	public virtual PageLoadBehavior PageLoadBehavior { get; } = PageLoadBehavior.LoadOnFirstAppearance;

	[ObservableProperty]
	private bool isBusy;

	public bool ShowsProgressIndicator { get; set; } = true;

	#endregion

	#region Lifecycle
	/// <summary>
	/// Empty hook for subclasses; Dispose() calls it with true.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{

	}

	public virtual void OnPageLoaded()
	{
		OnScreenViewEvent();
	}

	public virtual void OnPageAppearing()
	{
		LoadPage();
	}

	public virtual void OnPageAppeared()
	{

	}

	public virtual void OnPageDissapearing()
	{
	}
	#endregion

	#region Screen View Event
	protected virtual void OnScreenViewEvent()
	{
		string screenName = GenerateScreenName();

		Analytics.Instance?.Log(new ScreenViewEvent(screenName));
	}
	
	/// <summary>
	/// Drops "ViewModel" in any case from the type name, then puts a space between each lowercase
	/// letter and a following uppercase one, so OrderDetailsViewModel becomes "Order Details".
	/// </summary>
	private string GenerateScreenName()
	{
		return Regex.Replace(GetType().Name.Replace("ViewModel", "", StringComparison.InvariantCultureIgnoreCase), "([a-z])([A-Z])", "$1 $2");
	}

	#endregion
	
	#region Page Reload

	protected bool PageWasLoaded => _pageWasLoaded;
	public void SetNeedsPageLoad() => _pageWasLoaded = false;
	
	public virtual void LoadPage()
	{
		// FirstPageLoad stays true until a load finishes without error, and is true again after
		// SetNeedsPageLoad.
		PageLoadArgs pageLoadArgs = new PageLoadArgs(firstPageLoad: _pageWasLoaded == false);

		switch (PageLoadBehavior)
		{
			case PageLoadBehavior.LoadOnFirstAppearance:
				// Skipped once the page is loaded; ReloadOnEveryAppearance loads on each
				// appearance, but a load already running still blocks it.
				ExecutePageLoadTask(pageLoadArgs, skipIfAlreadyLoaded: true);
				break;

			case PageLoadBehavior.ReloadOnEveryAppearance:
				ExecutePageLoadTask(pageLoadArgs, skipIfAlreadyLoaded: false);
				break;
		}
	}

	public virtual void ReloadPage(TDataLoadOptions dataLoadOptions = default)
	{
		// Loads even when the page is already loaded; FirstPageLoad is false here, so a subclass
		// sees the reload through ForceDataLoad.
		PageLoadArgs pageLoadArgs = new PageLoadArgs(forceDataLoad: true, dataLoadOptions: dataLoadOptions);
		ExecutePageLoadTask(pageLoadArgs, skipIfAlreadyLoaded: false);
	}

	/// <summary>
	/// Forwards to the single-argument overload, which does nothing, so a subclass overrides one of
	/// the two.
	/// </summary>
	protected virtual Task LoadPageAsync(PageLoadArgs loadArgs, IPageLoadExecutor executor)
	{
		return LoadPageAsync(loadArgs);
	}

	[Obsolete("Migrate implementation to use `LoadPageAsync(PageLoadArgs, PageLoadExecutor)` instead")]
	protected virtual Task LoadPageAsync(PageLoadArgs loadArgs)
	{
		return Task.CompletedTask;
	}

	#endregion

	#region Activity Indicator

	/// <summary>
	/// Write-only: sets IsBusy and shows or hides the progress indicator to match, or, with
	/// ShowsProgressIndicator off, only hides an indicator already showing.
	/// </summary>
	public bool IsLoading
	{
		set
		{
			IsBusy = value;

			if (ShowsProgressIndicator)
			{
				HandleProgressIndicatorDisplay();
			}
			else
			{
				if (ProgressIndicator.Instance.IsShowingProgress)
				{
					ProgressIndicator.Instance.HideProgress();
				}
			}
		}
	}

	private void HandleProgressIndicatorDisplay()
	{
		if (IsBusy)
		{
			ProgressIndicator.Instance.ShowProgress();
		}
		else
		{
			ProgressIndicator.Instance.HideProgress();
		}
	}

	#endregion
	#region Error Handling
	public virtual void HandleError(Exception error)
	{
		if (error is AuthenticationNeededException)
		{
			Utils.Alerts.DisplaySignOutErrorAlert();
		}
		else
		{
			error.ReportNonFatalException(); //Crashlytics: Report Error
			Utils.Alerts.DisplayErrorAlert(error);
		}

		SetNeedsPageLoad(); // The page was loaded in error. When the user views again, we will reload to prevent them from seeing an error they can't retry
	}

	#endregion

	#region Data Loading

	private bool _pageWasLoaded;
	private bool ExecutePageLoadTask(
		PageLoadArgs pageLoadArgs,
		bool skipIfAlreadyLoaded = false
	)
	{
		// Returns false without loading for an already loaded page when skipping, or while a load
		// runs; true means a background load started.
		if (_pageWasLoaded && skipIfAlreadyLoaded)
		{
			return false;
		}

		if (IsBusy)
		{
			return false;
		}

		// Set before Task.Run, so a second call arriving before the task starts already sees the
		// page as busy.
		IsBusy = true;

		Task.Run(async () => {

			DeferredPageLoadExecutor pageLoadExecutor = new DeferredPageLoadExecutor();

			// Later loads keep IsBusy true from above but show no indicator.
			if (_pageWasLoaded == false)
			{
				IsLoading = true; //show loading indicator on first page load
			}

			try
			{
				await LoadPageAsync(pageLoadArgs, pageLoadExecutor);
				// Clearing IsLoading also clears IsBusy; queued content updates are posted, and
				// the page counts as loaded, only after success.
				IsLoading = false;
				pageLoadExecutor.ExecuteDeferredContentUpdates();
				_pageWasLoaded = true;
			}
			catch (Exception error)
			{
				// On failure the queued updates are never run and HandleError marks the page for
				// reload.
				IsLoading = false;
				HandleError(error);
			}
        }).ConfigureAwait(false);

		return true;
	}
	
	protected virtual void ExecuteTaskWithLoading(
		Func<Task> taskFunc,
		Action onCompleted = null,
		Action<Exception> onError = null
	)
	{
		Task.Run(async () => {
			await ExecuteTaskWithLoadingAsync(taskFunc, onCompleted, onError);
        }).ConfigureAwait(false);
	}

	protected virtual async Task ExecuteTaskWithLoadingAsync(
		Func<Task> taskFunc,
		Action onCompleted = null,
		Action<Exception> onError = null
	)
	{
		try
		{
			IsLoading = true;
			// A null taskFunc is treated as an already finished task.
			await (taskFunc?.Invoke() ?? Task.CompletedTask);
		}
		catch (Exception exception)
		{
			HandleError(exception);
			onError?.Invoke(exception);
		}
		finally
		{
			IsLoading = false;
		}

		// Runs after a failure too, since the catch swallows the exception; onError runs before
		// it.
		onCompleted?.Invoke();
	}

	protected virtual void DeferProgressDependentAction(Action action)
	{
		TaskManager.Instance.ExecuteAction(action);
	}
	
	protected virtual void DeferProgressDependentTask(Func<Task> taskFunc)
	{
		TaskManager.Instance.ExecuteTask(taskFunc);
	}

	#endregion

	#region Dependencies

	public ILocalizationResourceManager AppResourceManager => Locator.GetService<ILocalizationResourceManager>();

	public ImageResourceManager ImageResourceManager => ImageResourceManager.Instance;

	public RemoteConfig RemoteConfig => RemoteConfig.Current;
	#endregion

	#region BuildLocalizedString
	protected LocalizedString BuildLocalizedString(string identifier)
	{
		// The identifier is looked up through the delegate, not resolved once here.
		return new LocalizedString(() => AppResourceManager[identifier]);
	}

	#endregion

	#region Disposal Handler

	public void Dispose()
	{
		Dispose(true);

		GC.SuppressFinalize(this);
	}

	#endregion

	#region NavigateToBackCommand

	private Command navigateToBackCommand = null;
	/// <summary>
	/// Created on first access and reused afterwards.
	/// </summary>
	public System.Windows.Input.ICommand NavigateToBackCommand => navigateToBackCommand ??= new Command(() => Utils.Navigation.NavigateBack());

	#endregion
}

/// <summary>
/// Non-generic base for view models that use no data load options.
/// </summary>
public class BaseViewModel : BaseViewModel<NullDataLoadOptions>
{
}
