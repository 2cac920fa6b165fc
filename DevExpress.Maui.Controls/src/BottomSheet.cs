/*
 * Declares the sheet states and a bottom-sheet view whose State property is the single switch for
 * showing and hiding it. Show walks from an owner view up to its page. When the sheet has no
 * handler, Show builds one from that page's MauiContext, or the main page's, and then sets State.
 * Each State change goes to an attached BottomSheetHandler first and is then raised as
 * StateChanged. Close and CloseAsync defer to that handler when there is one, and otherwise only
 * set State to Hidden.
 */
using Microsoft.Maui.Primitives;
using DevExpress.Maui.Core;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Controls {
	/// <summary>
	/// Closed is declared with Hidden's value, so the two compare equal and a sheet in Closed
	/// counts as dismissed.
	/// </summary>
	public enum BottomSheetState {
		FullExpanded,
		HalfExpanded,
		Hidden,
		// The name the editors' picker containers use for the same state.
		Closed = Hidden
	}
	/// <summary>
	/// The iOS sheet controller turns FullExpanded into the large detent alone, HalfExpanded into
	/// the half-height detent alone, and All, the default here, into both.
	/// </summary>
	public enum BottomSheetAllowedState {
		FullExpanded = 0,
		HalfExpanded = 1,
		All = 2
	}
}
namespace DevExpress.Maui.Controls {
	using System;
	using System.Threading.Tasks;
	using DevExpress.Maui.Controls.Internal;
	using DevExpress.Maui.Core.Internal;
	using Microsoft.Maui;
	using Microsoft.Maui.Graphics;
	using Microsoft.Maui.Platform;

	/// <summary>
	/// A sheet that slides up from the bottom of the screen over the current page. State drives
	/// it: HalfExpanded or FullExpanded shows it at that height, Hidden dismisses it; the handler
	/// reports the user's drags and dismissals back into State.
	/// </summary>
	[ContentProperty(nameof(Content))]
	public class BottomSheet : View, IDXViewController, IAppearanceOwner, IPadding {
		static readonly BPRegistrar<BottomSheet> registrar = new BPRegistrar<BottomSheet>();
		public static readonly BindableProperty ContentProperty = registrar.Create<View>(nameof(Content), null, (x, ov, nv) => x.OnContentChanged(ov, nv));
		/// <summary>
		/// State starts Hidden and binds two-way by default, so a value set on the sheet itself,
		/// for example by Show or Close, is written back to a bound source.
		/// </summary>
		public static readonly BindableProperty StateProperty = registrar.Create(nameof(State), BottomSheetState.Hidden, (x, ov, nv) => x.OnStateChanged(ov, nv), mode: BindingMode.TwoWay);
		public static readonly BindableProperty AllowedStateProperty = registrar.Create(nameof(AllowedState), BottomSheetAllowedState.All);
		/// <summary>
		/// This is the share of the available height used when half expanded. On iOS 16 and later
		/// the controller sizes its detent as maximum height × ratio, e.g. 800 × 0.5 = 400; earlier
		/// versions use the system medium detent.
		/// </summary>
		public static readonly BindableProperty HalfExpandedRatioProperty = registrar.Create(nameof(HalfExpandedRatio), 0.5);
		public static readonly BindableProperty UpdateSizeToContentProperty = registrar.Create(nameof(UpdateSizeToContent), false);
		public static readonly BindableProperty IsModalProperty = registrar.Create(nameof(IsModal), true);
		public static readonly BindableProperty AllowDismissProperty = registrar.Create(nameof(AllowDismiss), true);
		public static readonly BindableProperty ShowGrabberProperty = registrar.Create(nameof(ShowGrabber), true);
		public static readonly BindableProperty GrabberColorProperty = registrar.Create<Color>(nameof(GrabberColor), null);
		/// <summary>
		/// Grabber width, height and top offset are integers, defaulting to 32, 4 and 8.
		/// </summary>
		public static readonly BindableProperty GrabberWidthProperty = registrar.Create(nameof(GrabberWidth), 32);
		public static readonly BindableProperty GrabberHeightProperty = registrar.Create(nameof(GrabberHeight), 4);
		public static readonly BindableProperty GrabberOffsetProperty = registrar.Create(nameof(GrabberOffset), 8);
		public static readonly BindableProperty CornerRadiusProperty = registrar.Create(nameof(CornerRadius), 0.0);
		public static readonly BindableProperty PaddingProperty = registrar.Create(nameof(Padding), Thickness.Zero);

		/// <summary>
		/// Empty on purpose: calling it runs the static constructor, which registers the handler.
		/// </summary>
		internal static void Init() { }
		static BottomSheet() {
			DevExpressHandlers.TryAddHandler<BottomSheet, BottomSheetHandler>();
		}
		public BottomSheet() {
			ActualAppearance = new BottomSheetActualAppearance(this);
		}

		public BottomSheetActualAppearance ActualAppearance { get; }
		public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
		public BottomSheetState State { get => (BottomSheetState)GetValue(StateProperty); set => SetValue(StateProperty, value); }
		public BottomSheetAllowedState AllowedState { get => (BottomSheetAllowedState)GetValue(AllowedStateProperty); set => SetValue(AllowedStateProperty, value); }
		public double HalfExpandedRatio { get => (double)GetValue(HalfExpandedRatioProperty); set => SetValue(HalfExpandedRatioProperty, value); }
		public bool UpdateSizeToContent { get => (bool)GetValue(UpdateSizeToContentProperty); set => SetValue(UpdateSizeToContentProperty, value); }
		public bool IsModal { get => (bool)GetValue(IsModalProperty); set => SetValue(IsModalProperty, value); }
		public bool AllowDismiss { get => (bool)GetValue(AllowDismissProperty); set => SetValue(AllowDismissProperty, value); }
		public bool ShowGrabber { get => (bool)GetValue(ShowGrabberProperty); set => SetValue(ShowGrabberProperty, value); }
		public Color GrabberColor { get => (Color)GetValue(GrabberColorProperty); set => SetValue(GrabberColorProperty, value); }
		public int GrabberWidth { get => (int)GetValue(GrabberWidthProperty); set => SetValue(GrabberWidthProperty, value); }
		public int GrabberHeight { get => (int)GetValue(GrabberHeightProperty); set => SetValue(GrabberHeightProperty, value); }
		public int GrabberOffset { get => (int)GetValue(GrabberOffsetProperty); set => SetValue(GrabberOffsetProperty, value); }
		public double CornerRadius { get => (double)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
		public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

		/// <summary>
		/// Raised after State changed, whether by code or by the user dragging or dismissing the
		/// sheet.
		/// </summary>
		public event EventHandler<DevExpress.Maui.Core.ValueChangedEventArgs<BottomSheetState>> StateChanged;

		/// <summary>
		/// Shows the sheet at the given state over the page: a sheet that is in no page's tree gets
		/// its handler from the page's context first.
		/// </summary>
		// The editors open their pickers from a view: the sheet is shown over that view's page.
		public void Show(BottomSheetState state, View owner) {
			// Climb parents until a Page is found. If owner is null or has no page above it,
			// element ends as null and the other overload falls back to the main page.
			Element element = owner;
			while(element != null && element is not Page)
				element = element.Parent;
			Show(state, element as Page);
		}
		public void Show(BottomSheetState state = BottomSheetState.HalfExpanded, Page page = null) {
			// The context comes from the given page, or from the application's main page when page
			// is null; it is null if that page has no handler yet.
			var context = (page ?? ApplicationHelper.MainPage)?.Handler?.MauiContext;
			// A handler is built only when none exists and a context is available. Without one the
			// sheet stays handler-less, and the State change below just raises StateChanged.
			if(Handler == null && context != null)
				Handler = (IViewHandler)((IElement)this).ToHandler(context);
			// A request for Hidden, or its alias Closed, opens the sheet at half height instead.
			State = state == BottomSheetState.Hidden ? BottomSheetState.HalfExpanded : state;
		}
		public void Close() {
			// With a BottomSheetHandler attached, closing is left entirely to it and State is not
			// set here.
			if(Handler is BottomSheetHandler handler)
				handler.Close();
			else
				State = BottomSheetState.Hidden;
		}
		public Task CloseAsync() {
			// Returns the handler's task when attached; otherwise State is set at once and an
			// already completed task is returned.
			if(Handler is BottomSheetHandler handler)
				return handler.CloseAsync();
			State = BottomSheetState.Hidden;
			return Task.CompletedTask;
		}

		/// <summary>
		/// The attached handler, if any, receives the change before StateChanged subscribers are
		/// invoked with the same old and new values.
		/// </summary>
		void OnStateChanged(BottomSheetState oldState, BottomSheetState newState) {
			(Handler as BottomSheetHandler)?.UpdateBottomSheetState(oldState, newState);
			StateChanged?.Invoke(this, new DevExpress.Maui.Core.ValueChangedEventArgs<BottomSheetState>(oldState, newState));
		}
		/// <summary>
		/// Content is kept as a logical child: the old view is removed and the new one added, and a
		/// null on either side is skipped.
		/// </summary>
		void OnContentChanged(View oldView, View newView) {
			if(oldView != null)
				RemoveLogicalChild(oldView);
			if(newView != null)
				AddLogicalChild(newView);
		}

		internal event EventHandler<DXViewInvalidateEventArgs> InvalidateView;
		/// <summary>
		/// The explicit interface event forwards to the internal one, so both share one invocation
		/// list.
		/// </summary>
		event EventHandler<DXViewInvalidateEventArgs> IDXViewController.InvalidateView {
			add { InvalidateView += value; }
			remove { InvalidateView -= value; }
		}
		/// <summary>
		/// An appearance change is relayed as an InvalidateView event that carries whether the
		/// theme changed.
		/// </summary>
		void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
			InvalidateView?.Invoke(this, new DXViewInvalidateEventArgs(isThemeChanged));
		}
	}
}
