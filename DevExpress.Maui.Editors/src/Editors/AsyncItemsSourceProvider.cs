/*
 * Fetches autocomplete items asynchronously from a handler of the ItemsRequested event whenever
 * the user types. Each text change first stops any pending delay timer and cancels the request in
 * flight. If the text is long enough, it then starts a one-shot timer of RequestDelay milliseconds
 * or runs the request at once. RunRequest creates a fresh CancellationTokenSource and raises
 * ItemsRequested; the returned task is handed to RequestItem, which awaits it through the editor's
 * dispatcher and assigns ItemsSource unless cancelled. RequestItem and CancelRequest share
 * runningRequestsCount under runningRequestCountLock to decide when to clear the loading flag and
 * dispose the token source.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System;
using System.Collections;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace DevExpress.Maui.Editors {
    public class AsyncItemsSourceProvider : ItemsSourceProviderBase {
        static readonly BPRegistrar<AsyncItemsSourceProvider> registrar = new BPRegistrar<AsyncItemsSourceProvider>();
        /// <summary>
        /// Minimum text length that triggers a request: with a threshold of 3, typing "ab" clears
        /// the items and closes the drop-down, while "abc" starts a request.
        /// </summary>
        public static readonly BindableProperty CharacterCountThresholdProperty = registrar.Create(nameof(CharacterCountThreshold), 1, null, null, null, BindingMode.OneWay);
        /// <summary>
        /// Passed as the Timer due time in milliseconds; 0 runs the request on every keystroke,
        /// while a positive value waits until typing pauses for that long.
        /// </summary>
        public static readonly BindableProperty RequestDelayProperty = registrar.Create(nameof(RequestDelay), 0, null, null, null, BindingMode.OneWay);
        public int CharacterCountThreshold {
            get { return (int)GetValue(CharacterCountThresholdProperty); }
            set { SetValue(CharacterCountThresholdProperty, value); }
        }
        public int RequestDelay {
            get { return (int)GetValue(RequestDelayProperty); }
            set { SetValue(RequestDelayProperty, value); }
        }
        /// <summary>
        /// Two separate locks: one guards the timer field, the other guards the request counter and
        /// the token source checks made alongside it.
        /// </summary>
        readonly object waitTimerLock = new object();
        readonly object runningRequestCountLock = new object();
        /// <summary>
        /// One-shot timer for the delayed request; it is created, disposed and cleared only under
        /// waitTimerLock.
        /// </summary>
        Timer waitTimer;
        /// <summary>
        /// Number of RequestItem runs currently awaiting their task; 0 means nothing is in flight.
        /// </summary>
        int runningRequestsCount;
        /// <summary>
        /// Token source of the latest request; it is set to null after a cancel, or when the last
        /// running request completes.
        /// </summary>
        CancellationTokenSource CancellationTokenSource { get; set; }
        [Obsolete("This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        bool useSuggestionsRequested;
        [Obsolete("This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        EventHandler<SuggestionsRequestEventArgs> suggestionsRequested;

        /// <summary>
        /// Handlers fill in RequestAsync or Request on the args; with no subscriber, no request is
        /// made.
        /// </summary>
        public event EventHandler<ItemsRequestEventArgs> ItemsRequested;
        protected override void OnEditorSet() {
            base.OnEditorSet();
            // Manual mode stops the editor from clearing IsLoadingInProgress when ItemsSource
            // changes, so RequestItem alone decides when loading ends.
            Editor.LoadingProgressMode = LoadingProgressMode.Manual;
        }
        protected override void OnEditorSubmitted(object sender, EventArgs e) {
            // Stopping the timer and cancelling makes any pending or in-flight result get dropped
            // instead of being applied after submission.
            StopTimer();
            CancelRequest();
            if(Editor.IsDropDownOpen) 
                Editor.IsDropDownOpen = false;
        }
        protected override void OnEditorTextChanged(object sender, AutoCompleteEditTextChangedEventArgs e) {
            // Discarding the pending timer and the running request first means only results for
            // the latest text can reach the editor.
            StopTimer();
            CancelRequest();
            if(string.IsNullOrEmpty(Editor.Text)) {
                if(Editor.IsLoadingInProgress || Editor.IsDropDownOpen) {
                    Editor.IsLoadingInProgress = false;
                    Editor.IsDropDownOpen = false;
                }
                return;
            }
            // Only user typing starts a request; text set for other reasons stops here, after the
            // earlier request has already been cancelled.
            if(e.Reason != AutoCompleteEditTextChangeReason.UserInput) return;
            if((Editor.Text?.Length ?? 0) >= CharacterCountThreshold) {
                if(RequestDelay > 0)
                    StartTimer();
                else
                    RunRequest();
            } else {
                // Below the threshold the previous results are cleared and loading and the
                // drop-down are turned off.
                Editor.ItemsSource = null;
                Editor.IsLoadingInProgress = false;
                Editor.IsDropDownOpen = false;
            }
        }
        void StartTimer() {
            lock(waitTimerLock) {
                // Period 0 makes the timer fire once. With RequestDelay 300, typing "a" then "b"
                // 200 ms apart disposes the first timer, so a single request runs 300 ms after
                // "b".
                waitTimer = new Timer(SearchTimerCallback, null, RequestDelay, 0);
            }
        }
        void StopTimer() {
            lock(waitTimerLock) {
                if(waitTimer == null) return;
                waitTimer.Dispose();
                waitTimer = null;
            }
        }
        void SearchTimerCallback(object state) {
            // Runs on a timer thread; the fired timer is cleared and any request still running is
            // cancelled before the new one starts.
            StopTimer();
            CancelRequest();
            RunRequest();
        }
        /// <summary>
        /// The source is cancelled and dropped only while a request is being awaited; otherwise it
        /// is left in place, and RunRequest replaces it on the next run.
        /// </summary>
        void CancelRequest() {
            if(CancellationTokenSource == null) return;
            lock(runningRequestCountLock) {
                if(runningRequestsCount != 0) {
                    CancellationTokenSource.Cancel();
                    CancellationTokenSource.Dispose();
                    CancellationTokenSource = null;
                }
            }
        }
        void RunRequest() {
            // A new source per request keeps cancelling one request from affecting the next.
            CancellationTokenSource = new CancellationTokenSource();
            Task<IEnumerable> request = RaiseCreateAsyncItemsSourceRequest(CancellationTokenSource.Token);
            // A null task means nobody handles ItemsRequested, so the loading state is never
            // entered.
            if(request == null) return;
            RequestItem.Run(this, request, CancellationTokenSource.Token);
        }
        Task<IEnumerable> RaiseCreateAsyncItemsSourceRequest(CancellationToken cancellationToken) {
            if(ItemsRequested == null) return null;
            var args = new ItemsRequestEventArgs(Editor.Text, cancellationToken);
            ItemsRequested(this, args);
            // RequestAsync takes precedence; its task is returned as is, without the
            // null-on-cancel check below.
            if(args.RequestAsync != null)
                return args.RequestAsync();
            // A synchronous Request is wrapped in a started task so it is awaited the same way; if
            // cancellation arrives while it runs, its items are discarded as null.
            var task = new Task<IEnumerable>(() => {
                IEnumerable items = args.Request();
                if(cancellationToken.IsCancellationRequested)
                    return null;
                return items;
            }, cancellationToken);
            task.Start();
            return task;
        }
        /// <summary>
        /// Binds one request task and its token to the editor captured at creation, so the results
        /// go to that editor even if the provider later gets another.
        /// </summary>
        class RequestItem {
            readonly AsyncItemsSourceProvider provider;
            readonly AutoCompleteEditBase editor;
            public static void Run(AsyncItemsSourceProvider behavior, Task<IEnumerable> request, CancellationToken token) {
                var item = new RequestItem(behavior, request, token);
                // Run is handed to the editor's Dispatcher through DispatchIfRequered, so it sets
                // the editor properties from the dispatcher rather than from the timer thread.
                item.editor.Dispatcher.DispatchIfRequered(item.Run);
            }
            RequestItem(AsyncItemsSourceProvider provider, Task<IEnumerable> request, CancellationToken token) {
                this.provider = provider;
                this.editor = provider.Editor;
                Request = request;
                Token = token;
            }
            public Task<IEnumerable> Request { get; }
            public CancellationToken Token { get; }
            public async void Run() {
                // The count rises before awaiting, so CancelRequest sees this request as running.
                lock(provider.runningRequestCountLock)
                    provider.runningRequestsCount++;
                editor.IsLoadingInProgress = true;
                IEnumerable itemsSource = null;
                bool succeeded = false;
                try {
                    // A faulted or cancelled task throws here; the exception is swallowed and
                    // succeeded stays false, so the previous items remain.
                    itemsSource = await Request;
                    succeeded = true;
                } catch(Exception) {
                } finally {
                    // Decrementing in finally keeps the counter balanced whether the task
                    // succeeded or failed.
                    lock(provider.runningRequestCountLock)
                        provider.runningRequestsCount--;
                }
                // A cancelled result is never applied. If request A was cancelled by request B and
                // A finishes while B still runs, the count is 1 and loading stays on.
                if(Token.IsCancellationRequested) {
                    lock(provider.runningRequestCountLock) {
                        if(provider.runningRequestsCount == 0)
                            editor.IsLoadingInProgress = false;
                    }
                    return;
                }
                if(succeeded)
                    editor.ItemsSource = itemsSource;
                lock(provider.runningRequestCountLock) {
                    // When the last running request completes, it disposes the shared source and
                    // sets it to null, so a later CancelRequest returns early.
                    if(provider.runningRequestsCount == 0 && provider.CancellationTokenSource != null) {
                        provider.CancellationTokenSource.Dispose();
                        provider.CancellationTokenSource = null;
                    }
                    if(provider.runningRequestsCount == 0)
                        editor.IsLoadingInProgress = false;
                }
            }
        }
        /// <summary>
        /// The first add attaches a single bridge to ItemsRequested, guarded by
        /// useSuggestionsRequested. The bridge builds SuggestionsRequestEventArgs from the text and
        /// token, invokes the stored handlers and copies their Request back. Later adds only append
        /// handlers, and remove detaches from that list only, leaving the bridge attached.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use ItemsRequested instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public event EventHandler<SuggestionsRequestEventArgs> SuggestionsRequested {
            add {
                if(!useSuggestionsRequested) {
                    useSuggestionsRequested = true;
                    ItemsRequested += (s, e) => {
                        var suggestionsRequestEventArgs = new SuggestionsRequestEventArgs(e.Text, e.CancellationToken);
                        suggestionsRequested?.Invoke(s, suggestionsRequestEventArgs);
                        e.Request = suggestionsRequestEventArgs.Request;
                    };
                }
                suggestionsRequested += value;
            }
            remove {
                suggestionsRequested -= value;
            }
        }
    }
}
