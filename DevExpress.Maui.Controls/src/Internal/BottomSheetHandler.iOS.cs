/*
 * Bridges the cross-platform BottomSheet to a native iOS sheet: the handler hosts a placeholder
 * view and keeps a BottomSheetController that does the actual presenting. On connect, content,
 * appearance, half-expanded size, behavior and padding are pushed to the controller in that order,
 * and later property changes are routed by name to the matching Update method. Every update is
 * skipped once the controller is disposed. The controller reports back through the
 * ISheetLifeCycleListener methods, which map native detent selection and dismissal onto
 * VirtualView.State.
 */
namespace DevExpress.Maui.Controls.Internal {
	using CoreAnimation;
	using CoreGraphics;
	using DevExpress.Maui.Core;
	using DevExpress.Maui.Core.Internal;
	using DevExpress.Maui.Core.iOS.Internal;
	using ObjCRuntime;
	using System;
	using System.Threading.Tasks;
	using UIKit;
	public class BottomSheetHandler : DXViewHandler<BottomSheet, UIView>, ISheetLifeCycleListener {
		/// <summary>
		/// Set when the half-expanded ratio was computed before the page had a usable height; the
		/// next state change recomputes the ratio once and clears the flag.
		/// </summary>
		bool isRecalculateHalfExpandedRatioRequired;

		/// <summary>
		/// Creates the controller as a side effect; the returned placeholder is what MAUI hosts,
		/// while the sheet itself is shown by the controller.
		/// </summary>
		protected override UIView CreateNativeView() {
			BottomSheetController = new BottomSheetController(this);
			return new EmptyView();
		}

		protected override void ConnectHandler(UIView nativeView) {
			base.ConnectHandler(nativeView);
			UpdateDialogContent();
			UpdateAppearance();
			UpdateHalfExpandedSize();
			UpdateBehavior();
			UpdateLayout();
			VirtualView.InvalidateView += OnInvalidateView;
		}
		/// <summary>
		/// Releases the controller only if it is not already disposed and drops the reference
		/// before unsubscribing from redraw requests.
		/// </summary>
		protected override void DisconnectHandler(UIView nativeView) {
			if(!BottomSheetController.IsDisposed()) {
				BottomSheetController.Release();
				BottomSheetController = null;
			}
			VirtualView.InvalidateView -= OnInvalidateView;
			base.DisconnectHandler(nativeView);
		}

		/// <summary>
		/// Routes a changed property to the narrowest update: Content also refreshes appearance,
		/// and size-related properties recompute the half-expanded ratio. When the controller is
		/// disposed nothing runs, not even the base call.
		/// </summary>
		public override void UpdateValue(string property) {
			if(BottomSheetController.IsDisposed())
				return;
			switch(property) {
				case nameof(VirtualView.Content):
					UpdateDialogContent();
					UpdateAppearance();
					break;

				case nameof(VirtualView.BackgroundColor):
				case nameof(VirtualView.GrabberColor):
				case nameof(VirtualView.GrabberWidth):
				case nameof(VirtualView.CornerRadius):
				case nameof(VirtualView.GrabberOffset):
				case nameof(VirtualView.GrabberHeight):
				case nameof(VirtualView.ShowGrabber):
					UpdateAppearance();
					break;
				case nameof(VirtualView.UpdateSizeToContent):
				case nameof(VirtualView.HalfExpandedRatio):
					UpdateHalfExpandedSize();
					break;
				case nameof(VirtualView.IsModal):
				case nameof(VirtualView.AllowDismiss):
				case nameof(VirtualView.AllowedState):
					UpdateBehavior();
					break;
				case nameof(VirtualView.Padding):
					UpdateLayout();
					break;
			}
			base.UpdateValue(property);
		}

		/// <summary>
		/// Derives the half-expanded ratio from the content's measured height plus vertical
		/// padding, divided by the available height and clamped to 0.01..0.98. For example, content
		/// measuring 300 with padding 10 top and 10 bottom on an 800-high area gives 320 / 800 =
		/// 0.4. Without content or a main page it falls back to 0.01.
		/// </summary>
		double CalculateRatioAutomatically() {
			if(VirtualView.Content is null || ApplicationHelper.MainPage is null)
				return 0.01;
			var availableDisplaySize = GetAvailableDisplaySize();
			// A non-positive height means layout has not produced a size yet, so the minimum is
			// returned and a recompute is requested for the next state change.
			if(availableDisplaySize.Height <= 0) {
				isRecalculateHalfExpandedRatioRequired = true;
				return 0.01;
			}
			var contentHeightRatio = (((Microsoft.Maui.IView)VirtualView.Content).Measure(availableDisplaySize.Width, double.PositiveInfinity).Height + VirtualView.ActualAppearance.Padding.VerticalThickness) / availableDisplaySize.Height;
			return Math.Clamp(contentHeightRatio, 0.01, 0.98);
		}
		/// <summary>
		/// With a Shell whose current page shows a nav bar, that page's size is used as is;
		/// otherwise the page size minus the native view's safe-area insets is returned.
		/// </summary>
		Microsoft.Maui.Graphics.Size GetAvailableDisplaySize() {
			var mainPage = ApplicationHelper.MainPage;
			if(mainPage == null)
				return new Microsoft.Maui.Graphics.Size(0, 0);
			if(mainPage is Microsoft.Maui.Controls.Shell shell) {
				if(Microsoft.Maui.Controls.Shell.GetNavBarIsVisible(shell.CurrentPage))
					return new Microsoft.Maui.Graphics.Size(shell.CurrentPage.Width, shell.CurrentPage.Height);
				mainPage = shell.CurrentPage;
			}
			if(mainPage != null) {
				var page = mainPage;
				var insets = ((UIView)page.Handler.PlatformView).SafeAreaInsets;
				return new Microsoft.Maui.Graphics.Size(page.Width - insets.Left - insets.Right, page.Height - insets.Top - insets.Bottom);
			}
			return new Microsoft.Maui.Graphics.Size(mainPage.Width, mainPage.Height);
		}

		internal BottomSheetController BottomSheetController { get; private set; }
		/// <summary>
		/// Redraw requests from the virtual view only reapply appearance.
		/// </summary>
		private void OnInvalidateView(object? sender, DXViewInvalidateEventArgs e) {
			UpdateAppearance();
		}

		void UpdateDialogContent() {
			if(BottomSheetController.IsDisposed())
				return;
			if(VirtualView.Content == null) {
				BottomSheetController.UpdateContent(null);
				return;
			}
			// The MAUI content is wrapped in a native container view before it reaches the
			// controller; null content clears it instead.
			BottomSheetController.UpdateContent(new DXViewContainer(VirtualView.Content));
		}

		void UpdateAppearance() {
			if(BottomSheetController.IsDisposed())
				return;
			BottomSheetController.BackgroundColor = VirtualView.ActualAppearance.BackgroundColor.ToUIColorDX();
			BottomSheetController.GrabberColor = VirtualView.ActualAppearance.GrabberColor.ToUIColorDX();
			BottomSheetController.GrabberTopOffset = VirtualView.GrabberOffset;
			BottomSheetController.GrabberWidth = VirtualView.GrabberWidth;
			BottomSheetController.GrabberHeight = VirtualView.GrabberHeight;
			BottomSheetController.CornerRadius = (float)VirtualView.ActualAppearance.CornerRadius;
			BottomSheetController.ShowGrabber = VirtualView.ShowGrabber;
		}
		void UpdateBehavior() {
			if(BottomSheetController.IsDisposed())
				return;
			BottomSheetController.AllowDismiss = VirtualView.AllowDismiss;
			BottomSheetController.IsModal = VirtualView.IsModal;
			BottomSheetController.AllowedState = VirtualView.AllowedState;
		}

		void UpdateLayout() {
			if(BottomSheetController.IsDisposed())
				return;
			BottomSheetController.Padding = new UIEdgeInsets(
				(float)VirtualView.ActualAppearance.Padding.Top,
				(float)VirtualView.ActualAppearance.Padding.Left,
				(float)VirtualView.ActualAppearance.Padding.Bottom,
				(float)VirtualView.ActualAppearance.Padding.Right);
		}
		/// <summary>
		/// Uses the content-fitted ratio when UpdateSizeToContent is set, otherwise the fixed
		/// HalfExpandedRatio.
		/// </summary>
		internal void UpdateHalfExpandedSize() {
			if(BottomSheetController.IsDisposed())
				return;
			BottomSheetController.HalfExpandedRatio = VirtualView.UpdateSizeToContent ? (float)CalculateRatioAutomatically() : (float)VirtualView.HalfExpandedRatio;
		}

		internal void UpdateBottomSheetState(BottomSheetState oldState, BottomSheetState newState) {
			if(BottomSheetController.IsDisposed())
				return;
			// The ratio is recomputed before the detent switch, so a ratio deferred for lack of
			// height applies to the new state.
			if(isRecalculateHalfExpandedRatioRequired) {
				isRecalculateHalfExpandedRatioRequired = false;
				UpdateHalfExpandedSize();
			}
			BottomSheetController.SelectCurrentDetent(newState);
		}
		/// <summary>
		/// A new orientation changes the available height, so the ratio is recomputed.
		/// </summary>
		internal void OrientationChanged() {
			UpdateHalfExpandedSize();
		}

		/// <summary>
		/// Starts the native dismissal with the optional completion callback, then sets State to
		/// Hidden while the controller's dismiss lock is held.
		/// </summary>
		internal void Close(Action completionHandler = null) {
			if(BottomSheetController.IsDisposed())
				return;
			BottomSheetController.DismissSheetController(completionHandler);
			BottomSheetController.DismissLocker.DoLockedAction(() => {
				VirtualView.State = BottomSheetState.Hidden;
			});
		}
		/// <summary>
		/// Sets State to Hidden under the dismiss lock first, then returns the native dismissal's
		/// task; a disposed controller yields an already completed task.
		/// </summary>
		internal Task CloseAsync() {
			if(BottomSheetController.IsDisposed())
				return Task.CompletedTask;
			BottomSheetController.DismissLocker.DoLockedAction(() => {
				VirtualView.State = BottomSheetState.Hidden;
			});
			return BottomSheetController.DismissSheetControllerAsync();
		}

		public void OnCreate() { }
		public void OnShow() { }

		/// <summary>
		/// Maps the detent the native sheet selected: Unknown becomes HalfExpanded and Large
		/// becomes FullExpanded, while any other identifier leaves State unchanged.
		/// </summary>
		public void DidChangeSelectedDetentIdentifier(UISheetPresentationControllerDetentIdentifier? identifier) {
			if(identifier == UISheetPresentationControllerDetentIdentifier.Unknown)
				VirtualView.State = BottomSheetState.HalfExpanded;
			if(identifier == UISheetPresentationControllerDetentIdentifier.Large)
				VirtualView.State = BottomSheetState.FullExpanded;
		}

		/// <summary>
		/// Syncs State to Hidden after a native dismissal, writing only when the value differs.
		/// </summary>
		public void OnDismiss() {
			if(VirtualView.State != BottomSheetState.Hidden) {
				VirtualView.State = BottomSheetState.Hidden;
			}
		}
	}
}
