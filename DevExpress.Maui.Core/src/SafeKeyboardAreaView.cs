/*
 * Lays out a main content above a bottom strip whose height, ActualKeyboardHeight, follows either
 * the system keyboard or a custom keyboard-area content shown in its place. Content properties
 * pass through bundle connectors into content connectors, which add and remove the realized views
 * in VisualChildrenCore; a placeholder border fills the strip when there is no keyboard-area view.
 * ShowAsync, or setting IsOpened to true, hides the system keyboard and animates the strip to the
 * custom height. UpdateKeyboardInfoAsync takes reported keyboard state, resizes the strip and
 * closes the custom area when the system keyboard takes over. A locker stops IsOpened writes from
 * re-entering show and close, and a canceller lets a new show abort a close in progress.
 */
using Microsoft.Maui.Controls.Shapes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UIKit;
using Microsoft.Maui.Dispatching;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Utils.Helpers;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Hosting;

namespace DevExpress.Maui.Core {
    [ContentProperty(nameof(Content))]
    public class SafeKeyboardAreaView : DXViewBase {
        public static readonly BindableProperty ContentProperty;
        public static readonly BindableProperty ContentTemplateProperty;
        public static readonly BindableProperty ContentTemplateSelectorProperty;
        public static readonly BindableProperty KeyboardAreaContentProperty;
        public static readonly BindableProperty KeyboardAreaContentTemplateProperty;
        public static readonly BindableProperty KeyboardAreaContentTemplateSelectorProperty;
        public static readonly BindableProperty IsOpenedProperty;
        public static readonly BindableProperty FitKeyboardAreaToContentProperty;
        public static readonly BindableProperty AllowAnimationProperty;

        /// <summary>
        /// Passed as the animation length to DXVisualStateConnector.Animate in
        /// ChangeActualKeyboardHeight.
        /// </summary>
        private const int KeyboardAnimationDuration = 200;
        /// <summary>
        /// Fallback strip height used when neither a measured content height nor a reported
        /// keyboard height is positive, for example when showing before any keyboard info has
        /// arrived.
        /// </summary>
        private const int DefaultKeyboardHeight = 300;

        static readonly BPRegistrar<SafeKeyboardAreaView> BP = new BPRegistrar<SafeKeyboardAreaView>();
        /// <summary>
        /// Held during ShowAsync and during IsOpened handling, so the IsOpened writes made by show
        /// and close do not trigger OnIsOpenedChanged again; UpdateKeyboardInfoAsync also skips its
        /// auto-close while it is held.
        /// </summary>
        Locker OnIsOpenedChangedLocker { get; } = new Locker();
        /// <summary>
        /// Wraps each close in its own cancellation source, so a show can cancel a close still
        /// running and suppress its Closed event.
        /// </summary>
        Canceller CloseAsyncCanceller { get; } = new Canceller();
        /// <summary>
        /// ShowAsync and OnShowKeyboardArea write desiredKeyboardAreaHeight directly to reset it to
        /// 0 without going through the property setter and its change callback.
        /// </summary>
        double actualKeyboardHeight, desiredKeyboardAreaHeight;

        static SafeKeyboardAreaView() {
            // Each of the six content properties only forwards its value to a bundle connector;
            // the constructor passes the connector's resolved bundle on to the matching view
            // connector.
            ContentProperty = BP.Create<object>(nameof(Content), null, (x, _, nv) => {
                x.ContentBundleConnector.Content = nv;
            }, null, null, BindingMode.OneWay);
            ContentTemplateProperty = BP.Create<DataTemplate>(nameof(ContentTemplate), null, (x, _, nv) => {
                x.ContentBundleConnector.ContentTemplate = nv;
            }, null, null, BindingMode.OneWay);
            ContentTemplateSelectorProperty = BP.Create<DataTemplateSelector>(nameof(ContentTemplateSelector), null, (x, _, nv) => {
                x.ContentBundleConnector.ContentTemplateSelector = nv;
            }, null, null, BindingMode.OneWay);
            KeyboardAreaContentProperty = BP.Create<object>(nameof(KeyboardAreaContent), null, (x, _, nv) => {
                x.KeyboardAreaBundleConnector.Content = nv;
            }, null, null, BindingMode.OneWay);
            KeyboardAreaContentTemplateProperty = BP.Create<DataTemplate>(nameof(KeyboardAreaContentTemplate), null, (x, _, nv) => {
                x.KeyboardAreaBundleConnector.ContentTemplate = nv;
            }, null, null, BindingMode.OneWay);
            KeyboardAreaContentTemplateSelectorProperty = BP.Create<DataTemplateSelector>(nameof(KeyboardAreaContentTemplateSelector), null, (x, _, nv) => {
                x.KeyboardAreaBundleConnector.ContentTemplateSelector = nv;
            }, null, null, BindingMode.OneWay);
            // Every change goes to OnIsOpenedChanged, which does nothing while the locker is held.
            IsOpenedProperty = BP.Create<bool>(nameof(IsOpened), false, (x, ov, nv) => {
                x.OnIsOpenedChanged(ov, nv);
            }, null, null, BindingMode.OneWay);
            FitKeyboardAreaToContentProperty = BP.Create<KeyboardAreaSizeMode>(nameof(FitKeyboardAreaToContent), KeyboardAreaSizeMode.SizeToContent, (x, ov, nv) => {
                x.OnFitKeyboardAreaToContentChanged(ov, nv);
            }, null, null, BindingMode.OneWay);
            AllowAnimationProperty = BP.Create<bool>(nameof(AllowAnimation), true, null, null, null, BindingMode.OneWay);

            // Registers SafeKeyboardAreaViewHandler for this view type from the static
            // constructor.
            DevExpressHandlers.TryAddHandler<SafeKeyboardAreaView, SafeKeyboardAreaViewHandler>();
        }

        public SafeKeyboardAreaView() {
            // Placeholder that fills the strip when no keyboard-area view exists; ZIndex 1 keeps
            // it under the keyboard area (ZIndex 2).
            EmptyKeyboardView = new DXBorder() { VerticalOptions = LayoutOptions.Fill, HorizontalOptions = LayoutOptions.Fill, ZIndex = 1 };
            VisualChildrenCore.Add(EmptyKeyboardView);

            ContentBundleConnector = new DXContentBundleConnector(this);
            ContentBundleConnector.ActualContentChanged += (s, e) => {
                ContentConnector.ContentBundle = e.NewValue;
            };

            ContentConnector = new DXContentConnector(this, v => {
                // Inserted at index 0 so the main content comes before the placeholder and
                // keyboard area in child order.
                VisualChildrenCore.Insert(0, v);
            }, v => {
                VisualChildrenCore.Remove(v);
            });

            KeyboardAreaBundleConnector = new DXContentBundleConnector(this);
            KeyboardAreaBundleConnector.ActualContentChanged += (s, e) => {
                KeyboardAreaConnector.ContentBundle = e.NewValue;
            };

            KeyboardAreaConnector = new DXContentConnector(this, v => {
                v.ZIndex = 2;
                VisualChildrenCore.Add(v);
                // Adding or removing the keyboard area changes the measured layout, so measure is
                // invalidated up to the root.
                Handler?.ForceInvalidateMeasureToRoot();
            }, v => {
                VisualChildrenCore.Remove(v);
                Handler?.ForceInvalidateMeasureToRoot();
            });
        }

        /// <summary>
        /// Raised at the end of CloseCoreAsync, and only if that close was not cancelled.
        /// </summary>
        public event EventHandler<EventArgs> Closed;

        public object Content {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
        public DataTemplate ContentTemplate {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }
        /// <summary>
        /// Reads and writes the same ContentTemplateSelectorProperty as ContentTemplateSelector.
        /// </summary>
        public DataTemplateSelector DataTemplateSelector {
            get { return (DataTemplateSelector)GetValue(ContentTemplateSelectorProperty); }
            set { SetValue(ContentTemplateSelectorProperty, value); }
        }
        public DataTemplateSelector ContentTemplateSelector {
            get { return (DataTemplateSelector)GetValue(ContentTemplateSelectorProperty); }
            set { SetValue(ContentTemplateSelectorProperty, value); }
        }
        public object KeyboardAreaContent {
            get { return GetValue(KeyboardAreaContentProperty); }
            set { SetValue(KeyboardAreaContentProperty, value); }
        }
        public DataTemplate KeyboardAreaContentTemplate {
            get { return (DataTemplate)GetValue(KeyboardAreaContentTemplateProperty); }
            set { SetValue(KeyboardAreaContentTemplateProperty, value); }
        }
        public DataTemplateSelector KeyboardAreaContentTemplateSelector {
            get { return (DataTemplateSelector)GetValue(KeyboardAreaContentTemplateSelectorProperty); }
            set { SetValue(KeyboardAreaContentTemplateSelectorProperty, value); }
        }
        public bool IsOpened {
            get { return (bool)GetValue(IsOpenedProperty); }
            set { SetValue(IsOpenedProperty, value); }
        }
        public KeyboardAreaSizeMode FitKeyboardAreaToContent {
            get { return (KeyboardAreaSizeMode)GetValue(FitKeyboardAreaToContentProperty); }
            set { SetValue(FitKeyboardAreaToContentProperty, value); }
        }
        public bool AllowAnimation {
            get { return (bool)GetValue(AllowAnimationProperty); }
            set { SetValue(AllowAnimationProperty, value); }
        }
        /// <summary>
        /// KeyboardHeight, BottomSafeAreaHeight and IsKeyboardVisible hold the last values passed
        /// to UpdateKeyboardInfoAsync.
        /// </summary>
        internal double KeyboardHeight { get; set; }
        internal double BottomSafeAreaHeight { get; set; }
        internal bool IsKeyboardVisible { get; set; }
        protected new SafeKeyboardAreaViewHandler Handler { get => (SafeKeyboardAreaViewHandler)base.Handler; set => base.Handler = value; }
        View EmptyKeyboardView { get; }
        /// <summary>
        /// Current strip height; animations write it on each frame, and every change invalidates
        /// measure through OnActualKeyboardHeightChanged.
        /// </summary>
        double ActualKeyboardHeight {
            get { return actualKeyboardHeight; }
            set {
                SetPropertyHelper.Set(ref actualKeyboardHeight, value, OnActualKeyboardHeightChanged);
            }
        }
        /// <summary>
        /// Set by MeasureCore in SizeToContent mode; while the area is meant to be visible, a
        /// change animates the strip to the new value.
        /// </summary>
        double DesiredKeyboardAreaHeight {
            get { return desiredKeyboardAreaHeight; }
            set { SetPropertyHelper.Set(ref desiredKeyboardAreaHeight, value, OnDesiredKeyboardAreaHeightChanged); }
        }
        View ActualKeyboardArea { get { return KeyboardAreaConnector.ActualView; } }
        /// <summary>
        /// Height the running animation is heading for, or -1 when none runs; it keeps a request
        /// for the same target from restarting the animation.
        /// </summary>
        double CurrentActualKeyboardHeightAnimationTarget { get; set; }
        DXContentConnector ContentConnector { get; set; }
        DXContentBundleConnector ContentBundleConnector { get; set; }
        DXContentConnector KeyboardAreaConnector { get; set; }
        DXContentBundleConnector KeyboardAreaBundleConnector { get; set; }
        /// <summary>
        /// Focus captured when the system keyboard was hidden for the custom area;
        /// OnHideKeyboardAreaAsync uses it to reopen the keyboard.
        /// </summary>
        InputHelper.FocusContext LastFocusedContext { get; set; }
        /// <summary>
        /// True from show until a hide begins; CloseCoreAsync returns at once when it is false.
        /// </summary>
        bool KeyboardAreaShouldBeVisible { get; set; }

        /// <summary>
        /// Returns at once if a show or an IsOpened change is already in progress; otherwise it
        /// waits one measure pass so DesiredKeyboardAreaHeight reflects the current keyboard-area
        /// content before it animates.
        /// </summary>
        public async Task ShowAsync() {
            if(OnIsOpenedChangedLocker.IsLocked)
                return;

            OnIsOpenedChangedLocker.Lock();
            // Cancels any running close, so its Closed event is not raised.
            CloseAsyncCanceller.Cancel();
            try {
                // Written while the locker is held, so OnIsOpenedChanged ignores this change.
                MauiReflection.Element.SetValueFromRenderer(this, IsOpenedProperty, true);
                KeyboardAreaShouldBeVisible = true;
                desiredKeyboardAreaHeight = 0;
                InvalidateMeasure(true);
                await WaitMeasure();
                double keyboardHeight = 0;
                if(KeyboardAreaContent is not null) {
                    // Examples: SizeToContent with content measured at 240 gives 240;
                    // SizeToKeyboard with KeyboardHeight 0 gives the fallback 300; no
                    // KeyboardAreaContent gives 0 and the strip collapses.
                    keyboardHeight = FitKeyboardAreaToContent == KeyboardAreaSizeMode.SizeToContent ? DesiredKeyboardAreaHeight : KeyboardHeight;
                    if(keyboardHeight <= 0)
                        keyboardHeight = DefaultKeyboardHeight;
                }
                // Hides the system keyboard before the strip grows, keeping the focus context for
                // the later close.
                LastFocusedContext = InputHelper.HideKeyboardForce(this);
                await ChangeActualKeyboardHeight(keyboardHeight, true);
            } finally {
                OnIsOpenedChangedLocker.Unlock();
            }
        }
        /// <summary>
        /// Passes waitForKeyboard as true, so the system keyboard is brought back to the saved
        /// focus where possible.
        /// </summary>
        public async Task CloseAsync() {
            await CloseCoreAsync(true);
        }

        /// <summary>
        /// Acts only when no ShowAsync or other IsOpened handling holds the locker, so the IsOpened
        /// writes inside show and close do not loop back here.
        /// </summary>
        void OnIsOpenedChanged(bool oldValue, bool newValue) {
            OnIsOpenedChangedLocker.DoLockedActionIfNotLocked(() => {
                if(newValue) {
                    CloseAsyncCanceller.Cancel();
                    OnShowKeyboardArea();
                } else {
                    // CloseAsync raises Closed once the close finishes.
                    _ = CloseAsync();
                }
            });
        }
        /// <summary>
        /// Does nothing if the area is already hidden; a later call cancels an earlier one that is
        /// still running.
        /// </summary>
        async Task CloseCoreAsync(bool waitForKeyboard) {
            if(!KeyboardAreaShouldBeVisible)
                return;
            await CloseAsyncCanceller.Do(async token => {
                await OnHideKeyboardAreaAsync(waitForKeyboard, token);
                // Writes false only when the locker is free, so the write does not start another
                // close through OnIsOpenedChanged.
                OnIsOpenedChangedLocker.DoLockedActionIfNotLocked(() => {
                    MauiReflection.Element.SetValueFromRenderer(this, IsOpenedProperty, false);
                });
                if(!token.IsCancellationRequested)
                    Closed?.Invoke(this, EventArgs.Empty);
            });
        }
        /// <summary>
        /// Switching to SizeToKeyboard resets DesiredKeyboardAreaHeight to 0, which also runs
        /// OnDesiredKeyboardAreaHeightChanged while the area is visible.
        /// </summary>
        void OnFitKeyboardAreaToContentChanged(KeyboardAreaSizeMode oldValue, KeyboardAreaSizeMode newValue) {
            if(newValue == KeyboardAreaSizeMode.SizeToKeyboard)
                DesiredKeyboardAreaHeight = 0;
            Handler?.ForceInvalidateMeasureToRoot();
        }
        /// <summary>
        /// Stores the reported keyboard values, then picks the strip height and closes the custom
        /// area when needed.
        /// </summary>
        internal async Task UpdateKeyboardInfoAsync(bool isKeyboardVisible, double keyboardHeight, double bottomSafeAreaHeight, bool animate = false) {
            KeyboardHeight = keyboardHeight;
            BottomSafeAreaHeight = bottomSafeAreaHeight;
            // True when the keyboard was hidden and is reported hidden again while no show is in
            // progress; the strip then collapses to 0 and the custom area closes.
            bool shouldClose = !OnIsOpenedChangedLocker.IsLocked && IsKeyboardVisible == isKeyboardVisible && !isKeyboardVisible;
            IsKeyboardVisible = isKeyboardVisible;
            double actualKeyboardHeight = 0;
            if(shouldClose) {
                actualKeyboardHeight = 0;
            } else if(isKeyboardVisible) {
                actualKeyboardHeight = keyboardHeight;
            } else if(KeyboardAreaShouldBeVisible) {
                actualKeyboardHeight = FitKeyboardAreaToContent == KeyboardAreaSizeMode.SizeToContent && DesiredKeyboardAreaHeight > 0 ? DesiredKeyboardAreaHeight : keyboardHeight;
            }
            await ChangeActualKeyboardHeight(actualKeyboardHeight, animate);
            // A visible system keyboard replaces the custom area; waitForKeyboard is false because
            // there is no keyboard to restore.
            if(isKeyboardVisible || shouldClose)
                await CloseCoreAsync(false);
        }
        protected override void OnBackgroundChanged(DXBrushConnector.ColorOrBrush ov, DXBrushConnector.ColorOrBrush nv) {
            base.OnBackgroundChanged(ov, nv);
            // The placeholder takes the view's background color, so the empty strip matches the
            // view.
            EmptyKeyboardView.BackgroundColor = nv.Color;
        }
        protected override Size MeasureCore(Size s) {
            var keyboardArea = KeyboardAreaConnector.ActualView;
            var content = ContentConnector.ActualView;
            if(keyboardArea is null && content is null)
                return new Size();
            double availableHeight = s.Height;
            Size keyboardAreaSize, contentSize;
            if(keyboardArea is not null) {
                // In SizeToContent the keyboard area is measured against the full height to learn
                // its natural height; otherwise it is limited to the current strip height.
                keyboardAreaSize = MeasureChild(keyboardArea, new Size(s.Width, FitKeyboardAreaToContent == KeyboardAreaSizeMode.SizeToContent ? availableHeight : ActualKeyboardHeight), false);
                if(FitKeyboardAreaToContent == KeyboardAreaSizeMode.SizeToContent) {
                    double desiredKeyboardAreaHeight = keyboardAreaSize.Height;
                    // Adds the window's bottom inset minus the reported BottomSafeAreaHeight; for
                    // example, 200 measured, inset 34 and reported 0 give 234. Setting the
                    // property here can start an animation through its change callback.
                    desiredKeyboardAreaHeight += ((UIView)Handler.PlatformView.Window).SafeAreaInsets.Bottom - BottomSafeAreaHeight;
                    DesiredKeyboardAreaHeight = desiredKeyboardAreaHeight;
                }
                // The placeholder is measured at zero size while a keyboard-area view exists.
                MeasureChild(EmptyKeyboardView, new Size(0, 0), false);
            } else {
                keyboardAreaSize = MeasureChild(EmptyKeyboardView, new Size(s.Width, ActualKeyboardHeight), false);
            }
            // Content gets the height left above the strip; for example, 800 available with a 300
            // strip leaves 500.
            if(content is not null)
                contentSize = MeasureChild(content,new Size(s.Width, availableHeight - ActualKeyboardHeight), false);
            else
                contentSize = Size.Zero;

            // Width is the wider of the two children; height is their sum, capped at the available
            // height.
            return new Size(Math.Max(keyboardAreaSize.Width, contentSize.Width), Math.Min(keyboardAreaSize.Height + contentSize.Height, s.Height));
        }

        protected override void ArrangeCore(Rect bounds) {
            var keyboardArea = KeyboardAreaConnector.ActualView;
            var content = ContentConnector.ActualView;
            double y = 0;
            var availableHeight = bounds.Height;
            if(content is not null) {
                // Content fills from the top down to the strip; with no content, y stays 0 and the
                // strip is placed at the top of the bounds.
                y = availableHeight - ActualKeyboardHeight;
                ArrangeChild(content, new Rect(new Point(bounds.X, bounds.Y), new Size(bounds.Width, y)), false);
            }
            if(keyboardArea is not null) {
                ArrangeChild(keyboardArea, new Rect(new Point(bounds.X, bounds.Y + y), new Size(bounds.Width, ActualKeyboardHeight)), false);
                ArrangeChild(EmptyKeyboardView, new Rect(new Point(bounds.X, bounds.Y + y), new Size(0, 0)), false);
            } else {
                ArrangeChild(EmptyKeyboardView, new Rect(new Point(bounds.X, bounds.Y + y), new Size(bounds.Width, ActualKeyboardHeight)), false);
            }

        }

        /// <summary>
        /// Show path for IsOpened set to true: unlike ShowAsync it does not wait for a measure
        /// pass, and a desired height measured later arrives through
        /// OnDesiredKeyboardAreaHeightChanged.
        /// </summary>
        void OnShowKeyboardArea() {
            KeyboardAreaShouldBeVisible = true;
            desiredKeyboardAreaHeight = 0;
            LastFocusedContext = InputHelper.HideKeyboardForce(this);
            // With no keyboard height reported yet, the fallback 300 is used even when there is no
            // KeyboardAreaContent.
            if(KeyboardHeight <= 0)
                _ = ChangeActualKeyboardHeight(DefaultKeyboardHeight, true);
            else
                _ = ChangeActualKeyboardHeight(KeyboardAreaContent == null ? 0 : KeyboardHeight, true);
            InputHelper.HideKeyboardOnAndroid();
        }

        Task<T> Dispatch<T>(Func<T> x, int delay = 0) {
            ArgumentOutOfRangeException.ThrowIfNegative(delay, nameof(delay));
            if(delay == 0)
                return Dispatcher.DispatchAsync(x);
            TaskCompletionSource<T> tcs = new TaskCompletionSource<T>();
            Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(delay), () => { tcs.SetResult(x()); });
            return tcs.Task;
        }
        /// <summary>
        /// Clears the visible flag; when waitForKeyboard is set, it also tries to bring back the
        /// system keyboard and animates the strip to match.
        /// </summary>
        async Task OnHideKeyboardAreaAsync(bool waitForKeyboard, CancellationToken cancellationToken) {
            KeyboardAreaShouldBeVisible = false;
            if(!waitForKeyboard)
                return;
            bool actualIsKeyboardVisible = IsKeyboardVisible;
            // Reopens the keyboard at the saved focus only if the keyboard is not already up and
            // there is main content; the saved context is used once and then cleared.
            if(!IsKeyboardVisible && ContentConnector.ActualView is not null) {
                actualIsKeyboardVisible = LastFocusedContext != null && await InputHelper.ShowKeyboardOnAndroidForceAsync(LastFocusedContext);
                LastFocusedContext = null;
            }
            await ChangeActualKeyboardHeight(actualIsKeyboardVisible ? KeyboardHeight : 0, true);
            // If the keyboard state changed during the animation, snaps the strip to the actual
            // state, unless this close was cancelled.
            if(!cancellationToken.IsCancellationRequested && actualIsKeyboardVisible != IsKeyboardVisible)
                await ChangeActualKeyboardHeight(IsKeyboardVisible ? KeyboardHeight : 0, false);
        }
        protected override void OnParentChanged() {
            base.OnParentChanged();
            // Stops the height animation so it does not keep writing ActualKeyboardHeight after
            // the view is moved or unloaded.
            this.AbortAnimation("KeyboardHeight");
        }
        protected override void OnUnloaded(object sender, EventArgs e) {
            base.OnUnloaded(sender, e);
            this.AbortAnimation("KeyboardHeight");
        }
        /// <summary>
        /// The parent is invalidated too, because this view's measured height depends on the strip.
        /// </summary>
        void OnActualKeyboardHeightChanged() {
            ((IView)Parent)?.InvalidateMeasure();
            InvalidateMeasure(true);
        }
        void OnDesiredKeyboardAreaHeightChanged() {
            if(KeyboardAreaShouldBeVisible)
                _ = ChangeActualKeyboardHeight(DesiredKeyboardAreaHeight, true);
        }

        /// <summary>
        /// Returns false when nothing changes: the same target is already animating, or the height
        /// is already there. Without animation, or when AllowAnimation is off, the height is set at
        /// once.
        /// </summary>
        async Task<bool> ChangeActualKeyboardHeight(double newActualKeyboardHeight, bool animate) {
            if(this.AnimationIsRunning("KeyboardHeight")) {
                if(CurrentActualKeyboardHeightAnimationTarget != newActualKeyboardHeight)
                    this.AbortAnimation("KeyboardHeight");
                else
                    return false;
            }
            if(ActualKeyboardHeight == newActualKeyboardHeight)
                return false;
            if(!animate || !AllowAnimation) {
                ActualKeyboardHeight = newActualKeyboardHeight;
                return true;
            }
            double fromHeight = ActualKeyboardHeight;
            CurrentActualKeyboardHeightAnimationTarget = newActualKeyboardHeight;
            // A true result means the animation completed, so the exact target is set; otherwise
            // it was aborted and only measure is invalidated.
            if(await DXVisualStateConnector.Animate(this, "KeyboardHeight", (x) => {
                ActualKeyboardHeight = DXVisualStateConnector.Interpolate(fromHeight, newActualKeyboardHeight, x);
            }, 7, KeyboardAnimationDuration, new CubicEasingFunction(EasingMode.Out))) {
                CurrentActualKeyboardHeightAnimationTarget = -1;
                ActualKeyboardHeight = newActualKeyboardHeight;
            } else {
                CurrentActualKeyboardHeightAnimationTarget = -1;
                Handler?.ForceInvalidateMeasureToRoot();
            }
            return true;
        }

        /// <summary>
        /// Keeps at most one cancellation source at a time: Do cancels and disposes the previous
        /// one, runs the action, ignores TaskCanceledException, and clears Cts only if no newer Do
        /// has replaced it.
        /// </summary>
        class Canceller {
            public System.Threading.CancellationTokenSource Cts { get; set; }
            public async Task Do(Func<System.Threading.CancellationToken, Task> action) {
                if(Cts != null) {
                    Cts.Cancel();
                    Cts.Dispose();
                    Cts = null;
                }
                var ctsCopy = Cts = new System.Threading.CancellationTokenSource();
                try {
                    await action(ctsCopy.Token);
                } catch(TaskCanceledException) {
                } finally {
                    ctsCopy.Dispose();
                    if(Cts == ctsCopy)
                        Cts = null;
                }
            }
            /// <summary>
            /// Only signals cancellation; the running Do disposes the source in its finally block.
            /// </summary>
            public void Cancel() {
                if(Cts is null)
                    return;
                Cts.Cancel();
            }
        }
    }
}
