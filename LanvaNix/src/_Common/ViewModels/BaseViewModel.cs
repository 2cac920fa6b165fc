using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using LocalizationResourceManager.Maui;

using LanvaNix.Services;
using LanvaNix.Services.Analytics;
using LanvaNix.ExtensionMethods;

using OperationCanceledException = System.OperationCanceledException;

namespace LanvaNix._Common.ViewModels
{
    public partial class BaseViewModel<TDataLoadOptions> : ObservableObject, IBaseViewModel, IDisposable where TDataLoadOptions : Enum
    {
        /// <summary>
        /// The resource manager is resolved from the locator on every read rather than cached, so
        /// each access goes back to the locator.
        /// </summary>
        public ILocalizationResourceManager AppResourceManager => Locator.GetService<ILocalizationResourceManager>();
        public ImageResourceManager ImageResourceManager => ImageResourceManager.Instance;
        public RemoteConfig RemoteConfig => RemoteConfig.Current;

        [RelayCommand]
        private async Task NavigateToBack()
        {
            await _Common.Utils.Navigation.NavigateBackAsync(null, "..");
        }

        /// <summary>
        /// Determines what the default behavior should be for loading data related to the view
        /// </summary>
        public virtual PageLoadBehavior PageLoadBehavior { get; } = PageLoadBehavior.LoadOnFirstAppearance;

        public bool ShowsProgressIndicator { get; set; } = true;

        [ObservableProperty]
        private string _title;

        [ObservableProperty]
        private bool _isBusy;

        private readonly SemaphoreSlim _pageLoadSemaphore = new SemaphoreSlim(1, 1);
        private CancellationTokenSource _pageLoadCancellationTokenSource;

        #region Lifecycle Events

        /// <summary>
        /// Derived view models choose their load behavior by overriding PageLoadBehavior and
        /// LoadPageAsync; nothing is set up here.
        /// </summary>
        public BaseViewModel()
        {

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {

        }

        /// <summary>
        /// Logs the screen view once per page load event, separately from data loading, which runs
        /// on appearing.
        /// </summary>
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

        /// <summary>
        /// Cancels only the most recent load; a load that is already past its last cancellation
        /// check still finishes and applies its deferred updates.
        /// </summary>
        public virtual void OnPageDisappearing()
        {
            _pageLoadCancellationTokenSource?.Cancel();
        }
        #endregion

        #region Analytics

        protected virtual void OnScreenViewEvent()
        {
            var screenName = GenerateScreenName();
            LanvaNix.Services.Analytics.Analytics.Instance?.Log(new ScreenViewEvent(screenName));
        }

        /// <summary>
        /// Strips every "ViewModel" from the type name, ignoring case, then splits camel case at
        /// each lower-to-upper boundary, e.g. "TeamRosterViewModel" becomes "Team Roster".
        /// </summary>
        private string GenerateScreenName()
        {
            var viewModelName = GetType().Name.Replace("ViewModel", "", StringComparison.InvariantCultureIgnoreCase);
            var regexPattern = "([a-z])([A-Z])";
            return Regex.Replace(viewModelName, regexPattern, "$1 $2");
        }
        #endregion

        #region Page Loading

        protected bool PageWasLoaded { get; private set; }
        
        public void SetNeedsPageLoad()
        {
            PageWasLoaded = false;
        }

        // Page load flow:
        // Pages will call this to initiate loading of content related to the page (e.g. populating lists and collections,
        // making service requests). When this method is called, we will create an object to be passed to LoadPageAsync which
        // holds details about this particular load attempt. For both the initial and all subsequent load attempts,
        // we will execute the LoadPageAsync method via ExecutePageLoadTask on a background task. Internally, methods like this
        // respect whether the page is already loading, so we can freely call it without needing to guard or check anything from our side.
        public virtual void LoadPage()
        {
            // The first page load flag stays true until a load finishes without error, because
            // HandleError resets PageWasLoaded.
            var pageLoadArgs = new PageLoadArgs<TDataLoadOptions>(firstPageLoad: !PageWasLoaded);

            switch (PageLoadBehavior)
            {
                case PageLoadBehavior.LoadOnFirstAppearance:
                    // We can just call ExecutePageLoadTask and let it figure out if we've loaded or not. It's a little
                    // bit inefficient, but cleans it up and contains the logic that much better
                    ExecutePageLoadTask(pageLoadArgs, true);
                    break;
                case PageLoadBehavior.ReloadOnEveryAppearance:
                    ExecutePageLoadTask(pageLoadArgs);
                    break;
            }
        }

        /// <summary>
        /// The arguments always force a data load; forceDataReload only controls whether the busy
        /// indicator is shown when the page was already loaded.
        /// </summary>
        public virtual void ReloadPage(TDataLoadOptions dataLoadOptions = default, bool forceDataReload = false)
        {
            var pageLoadArgs = new PageLoadArgs<TDataLoadOptions>(forceDataLoad: true, dataLoadOptions: dataLoadOptions);
            ExecutePageLoadTask(pageLoadArgs, forceDataReload: forceDataReload);
        }

        /// <summary>
        /// The default implementation forwards to the obsolete overload, so view models that have
        /// not migrated still load.
        /// </summary>
        protected virtual Task LoadPageAsync(PageLoadArgs<TDataLoadOptions> loadArgs, IPageLoadExecutor executor, CancellationToken token)
        {
            return LoadPageAsync(loadArgs);
        }

        [Obsolete("Migrate implementation to use `LoadPageAsync(PageLoadArgs, PageLoadExecutor, CancellationToken)` instead")]
        protected virtual Task LoadPageAsync(PageLoadArgs<TDataLoadOptions> loadArgs)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Write-only setter: it mirrors the value into IsBusy and shows or hides the shared
        /// progress indicator. With ShowsProgressIndicator off it still hides an indicator left
        /// showing.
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
                else if (Library.Maui.ProgressIndicator.Instance.IsShowingProgress)
                {
                    Library.Maui.ProgressIndicator.Instance.HideProgress();
                }
            }
        }

        private void HandleProgressIndicatorDisplay()
        {
            if (IsBusy)
            {
                Library.Maui.ProgressIndicator.Instance.ShowProgress();
            }
            else
            {
                Library.Maui.ProgressIndicator.Instance.HideProgress();
            }
        }

        /// <summary>
        /// Authentication failures show the sign-out alert and are not reported; every other error
        /// is reported as non-fatal. Either way the next appearance loads the page again.
        /// </summary>
        protected virtual void HandleError(Exception error)
        {
            if (error is Library.Exceptions.AuthenticationNeededException)
            {
                _Common.Utils.Alerts.DisplaySignOutErrorAlert();
            }
            else
            {
                error.ReportNonFatalException();
                _Common.Utils.Alerts.DisplayErrorAlert(error);
            }
            
            SetNeedsPageLoad();
        }

        private void ExecutePageLoadTask(PageLoadArgs<TDataLoadOptions> pageLoadArgs, bool skipIfAlreadyLoaded = false, bool forceDataReload = false)
        {
            // This was split off into a separate private method as opposed to having LoadPage call it, since
            // other child class implementations might want to have separate flows.

            // Locks use the thread's execution state, so we need two separate guards to make sure we both don't
            // skip the initial load in the event of another load attempt happening first, and also make sure we don't
            // load again once the initial load has completed. If we hit any of these, we're loading or already loaded,
            // and we can just stop here.

            if (skipIfAlreadyLoaded && PageWasLoaded || IsBusy || !_pageLoadSemaphore.Wait(0))
            {
                return;
            }

            // A new source replaces the previous one on every load and the old one is not
            // disposed; disappearing cancels only this latest source.
            _pageLoadCancellationTokenSource = new CancellationTokenSource();
            var pageLoadCancellationToken = _pageLoadCancellationTokenSource.Token;

            // The token is checked inside the delegate rather than passed to Task.Run, so the
            // finally block that releases the semaphore always runs.
            Task.Run(async () =>
            {
                var pageLoadExecutor = new DeferredPageLoadExecutor();

                // Subsequent loads without forceDataReload run quietly, with no busy state or
                // progress indicator.
                if (!PageWasLoaded || forceDataReload)
                {
                    IsLoading = true;
                }

                try
                {
                    pageLoadCancellationToken.ThrowIfCancellationRequested();

                    await LoadPageAsync(pageLoadArgs, pageLoadExecutor, pageLoadCancellationToken);
                    IsLoading = false;

                    // Checked after the load so a page that disappears mid-load drops its deferred
                    // content updates and stays marked as not loaded.
                    pageLoadCancellationToken.ThrowIfCancellationRequested();

                    pageLoadExecutor.ExecuteDeferredContentUpdates();
                    // Set before the deferred updates run, because ExecuteDeferredContentUpdates
                    // only queues them on the main thread.
                    PageWasLoaded = true;
                }
                catch (OperationCanceledException)
                {
                    IsLoading = false;
                }
                catch (Exception exception)
                {
                    IsLoading = false;
                    HandleError(exception);
                }
                finally
                {
                    // Released on every path so a later LoadPage or ReloadPage can run; a missed
                    // release would block page loading for good.
                    _pageLoadSemaphore.Release();
                }
            }).ConfigureAwait(false);
        }
        #endregion
        
        #region Generic Task Execution Methods
        
        /// <summary>
        /// Set this up to run the task on the Main thread from a background thread as needed
        /// </summary>
        protected virtual void ExecuteTaskWithLoading(Func<Task> taskFunc, Action onCompleted = null, Action<Exception> onError = null)
        {
            // Fire and forget: exceptions are already handled inside the async version, and the
            // caller is not told when it completes.
            Task.Run(async () => await ExecuteTaskWithLoadingAsync(taskFunc, onCompleted, onError)).ConfigureAwait(false);
        }

        /// <summary>
        /// Use this when able to await the result of the task. For example,
        /// when performing user-specific actions such as liking or disliking content.
        /// </summary>
        protected virtual async Task ExecuteTaskWithLoadingAsync(Func<Task> taskFunc, Action onCompleted = null, Action<Exception> onError = null)
        {
            try
            {
                IsLoading = true;
                // A null taskFunc counts as a completed task, so the busy cycle and onCompleted
                // still run.
                await (taskFunc?.Invoke() ?? Task.CompletedTask);
            }
            catch (Exception exception)
            {
                HandleError(exception);
                onError?.Invoke(exception);
            }
            finally
            {
                // onCompleted runs after onError when the task fails, so callers get both
                // callbacks.
                IsLoading = false;
                onCompleted?.Invoke();
            }
        }

        protected virtual void DeferProgressDependentAction(Action action)
        {
            // Execute an action with a dependency on progress indicator page loading being done. This
            // action will be deferred until the page is done loading, and, is intended to only be executed
            // ons ingle occurrence and immediately removed from the schedule task queue
            Library.Maui.TaskManager.Instance.ExecuteAction(action);
        }

        protected virtual void DeferProgressDependentTask(Func<Task> taskFunc)
        {
            Library.Maui.TaskManager.Instance.ExecuteTask(taskFunc);
        }

        #endregion

        protected LocalizedString BuildLocalizedString(string identifier)
        {
            return new LocalizedString(() => AppResourceManager[identifier]);
        }
    }
    
    public class BaseViewModel : BaseViewModel<NullDataLoadOptions>
    {
        // Here to allow for syntax without the load options
    }
}
