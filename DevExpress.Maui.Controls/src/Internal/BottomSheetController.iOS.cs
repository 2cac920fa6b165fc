using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using DevExpress.iOS.Navigation;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.iOS.Internal;
using Foundation;
using UIKit;
#if !MAUI_ON_MACOS
#endif

namespace DevExpress.Maui.Controls.Internal {
	class BottomSheetController : UISheetPresentationControllerDelegate, SheetViewController.ISheetStateListener {
		DeferredKeyboardConnector deferredHideKeyboardGuardConnector;
		readonly WeakReference sheetLifeCycleListenerRef;
		BottomSheetAllowedState allowedState = BottomSheetAllowedState.All;
		UIEdgeInsets padding;
		UIColor backgroundColor = UIColor.Clear;
		float halfExpandedRatio;
		float cornerRadius;
		UIColor grabberColor = UIColor.Clear;
		bool showGrabber = true;
		int grabberTopOffset;
		int grabberWidth;
		int grabberHeight;
		bool isModal = true;
		bool allowDismiss = true;
		[UnconditionalSuppressMessage("Memory", "MA0002", Justification = "The field has only one owner and is not used outside the class.")]
		internal UINavigationController navigationController;
		WeakReference rootViewControllerRef;
		[UnconditionalSuppressMessage("Memory", "MA0002", Justification = "The field has only one owner and is not used outside the class.")]
		internal SheetViewController viewController;

		UIViewController RootViewController {
			get {
				return rootViewControllerRef?.Target as UIViewController ?? (rootViewControllerRef = new WeakReference(CustomViewExtensions.FindPresentedViewController())).Target as UIViewController;
			}
		}
		ISheetLifeCycleListener SheetLifeCycleListener {
			get { return sheetLifeCycleListenerRef?.Target as ISheetLifeCycleListener; }
		}
		public Locker DismissLocker { get; }
		public BottomSheetController(ISheetLifeCycleListener sheetLifeCycleListener) {
			this.sheetLifeCycleListenerRef = new WeakReference(sheetLifeCycleListener);
			this.DismissLocker = new Locker();
			deferredHideKeyboardGuardConnector = new DeferredKeyboardConnector();
		}
		public void OnAppear() { }
		public void OnShow() {
			var controller = navigationController?.PresentationController as UISheetPresentationController;
			if(controller == null)
				return;
			controller.Delegate = this;
			SheetLifeCycleListener?.OnShow();
			UpdateAllowDismiss();
			UpdateLayoutAppearance();

			UpdateAvailableDetents();

			UpdateModalState();
		}
		public void OnDisappear() { SheetLifeCycleListener?.OnDismiss(); }
		public override void DidChangeSelectedDetentIdentifier(UISheetPresentationController sheetPresentationController) {
			SheetLifeCycleListener?.DidChangeSelectedDetentIdentifier(sheetPresentationController.SelectedDetentIdentifier);
		}
		public bool SelectCurrentDetent(BottomSheetState newState) {
			if(!deferredHideKeyboardGuardConnector.DoOrDefer(() => {
				SelectCurrentDetent(newState);
			}))
				return false;
			var sheetController = navigationController?.PresentationController as UISheetPresentationController;
			if(sheetController == null)
				return false;
			if(newState == BottomSheetState.Hidden && !viewController.IsPresented)
				return false;
			if(newState == BottomSheetState.HalfExpanded && viewController.IsPresented
				&& sheetController.SelectedDetentIdentifier == UISheetPresentationControllerDetentIdentifier.Unknown)
				return false;
			if(newState == BottomSheetState.FullExpanded && viewController.IsPresented
				&& sheetController.SelectedDetentIdentifier == UISheetPresentationControllerDetentIdentifier.Large)
				return false;
			if(newState != BottomSheetState.Hidden && !viewController.IsPresented) {
				RootViewController.PresentViewController(navigationController, true, null);
				OnShow();
			}
			if(newState == BottomSheetState.HalfExpanded) {
				sheetController.AnimateChanges(() => {
					sheetController.SelectedDetentIdentifier = UISheetPresentationControllerDetentIdentifier.Unknown;
				});
				return true;
			}
			if(newState == BottomSheetState.FullExpanded) {
				sheetController.AnimateChanges(() => {
					sheetController.SelectedDetentIdentifier = UISheetPresentationControllerDetentIdentifier.Large;
				});
				return true;
			}
			if(newState == BottomSheetState.Hidden) {
				DismissLocker.DoLockedActionIfNotLocked(() => DismissSheetController(null));
				return true;
			}
			return false;
		}
		public void DismissSheetController(Action completionHandler = null) {
			if(navigationController is null)
				return;
			navigationController.DismissViewController(true, completionHandler);
		}
		public Task DismissSheetControllerAsync() {
			if(navigationController is null)
				return Task.CompletedTask;
			return navigationController.DismissViewControllerAsync(true);
		}
		internal void UpdateContent(UIView contentView) {
			if(viewController == null)
				viewController = new SheetViewController(this);
			viewController.UpdateContent(contentView);
			if(navigationController == null)
				navigationController = new UINavigationController(viewController) {
					NavigationBarHidden = true
				};
		}
		void UpdateAllowDismiss() {
			if(navigationController == null)
				return;
			navigationController.ModalInPresentation = !allowDismiss;
		}
		void UpdateLayoutAppearance() {
			var sheetView = navigationController?.PresentationController as UISheetPresentationController;
			if(sheetView == null)
				return;
			sheetView.PreferredCornerRadius = CornerRadius;
			sheetView.PrefersEdgeAttachedInCompactHeight = true;
			sheetView.WidthFollowsPreferredContentSizeWhenEdgeAttached = true;
			viewController.GrabberView.DrawGrabber = ShowGrabber;
			viewController.GrabberView.GrabberColor = GrabberColor;
			viewController.GrabberView.GrabberTopOffset = GrabberTopOffset;
			viewController.GrabberView.GrabberWidth = GrabberWidth;
			viewController.GrabberView.GrabberHeight = GrabberHeight;
			viewController.GrabberView.Padding = Padding;
			viewController.View.BackgroundColor = BackgroundColor;
		}
		void UpdateModalState() {
			var sheetView = navigationController?.PresentationController as UISheetPresentationController;
			if(sheetView == null)
				return;
			sheetView.LargestUndimmedDetentIdentifier = IsModal ? UISheetPresentationControllerDetentIdentifier.Unknown : UISheetPresentationControllerDetentIdentifier.Large;
		}
		void UpdateAvailableDetents() {
			var controller = navigationController?.PresentationController as UISheetPresentationController;
			if(controller == null)
				return;
			switch(AllowedState) {
				case BottomSheetAllowedState.FullExpanded:
					controller.Detents = new[] { UISheetPresentationControllerDetent.CreateLargeDetent() };
					break;
				case BottomSheetAllowedState.HalfExpanded:
					controller.Detents = new[] { CreateHalfExpandedDetent() };
					break;
				default:
					controller.Detents = new[] { CreateHalfExpandedDetent(), UISheetPresentationControllerDetent.CreateLargeDetent() };
					break;
			}
		}
		UISheetPresentationControllerDetent CreateHalfExpandedDetent() {
#pragma warning disable CA1416
			return UIDevice.CurrentDevice.CheckSystemVersion(16, 0)
				 ? UISheetPresentationControllerDetent.Create("medium", GetHalfExpandedHeight)
				 : UISheetPresentationControllerDetent.CreateMediumDetent();
#pragma warning restore CA1416

		}
		nfloat GetHalfExpandedHeight(IUISheetPresentationControllerDetentResolutionContext context) {
			return context.MaximumDetentValue * HalfExpandedRatio;
		}
		public UIEdgeInsets Padding {
			get { return padding; }
			set {
				if(padding == value)
					return;
				padding = value;
				UpdateLayoutAppearance();
			}
		}
		public UIColor BackgroundColor {
			get { return backgroundColor; }
			set {
				if(backgroundColor == value)
					return;
				backgroundColor = value;
				UpdateLayoutAppearance();
			}
		}
		public float HalfExpandedRatio {
			get { return halfExpandedRatio; }
			set {
				if(halfExpandedRatio == value)
					return;
				halfExpandedRatio = value;
				UpdateAvailableDetents();
			}
		}
		public float CornerRadius {
			get { return cornerRadius; }
			set {
				cornerRadius = value;
				UpdateLayoutAppearance();
			}
		}
		public UIColor GrabberColor {
			get { return grabberColor; }
			set {
				if(grabberColor == value)
					return;
				grabberColor = value;
				UpdateLayoutAppearance();
			}
		}
		public bool ShowGrabber {
			get { return showGrabber; }
			set {
				showGrabber = value;
				UpdateLayoutAppearance();
			}
		}
		public int GrabberTopOffset {
			get { return grabberTopOffset; }
			set {
				if(grabberTopOffset == value)
					return;
				grabberTopOffset = value;
				UpdateLayoutAppearance();
			}
		}
		public int GrabberWidth {
			get { return grabberWidth; }
			set {
				if(grabberWidth == value)
					return;
				grabberWidth = value;
				UpdateLayoutAppearance();
			}
		}
		public int GrabberHeight {
			get { return grabberHeight; }
			set {
				if(grabberHeight == value)
					return;
				grabberHeight = value;
				UpdateLayoutAppearance();
			}
		}
		public bool IsModal {
			get { return isModal; }
			set {
				isModal = value;
				UpdateModalState();
			}
		}
		public bool AllowDismiss {
			get { return allowDismiss; }
			set {
				allowDismiss = value;
				UpdateAllowDismiss();
			}
		}
		public BottomSheetAllowedState AllowedState {
			get { return allowedState; }
			set {
				allowedState = value;
				UpdateAvailableDetents();
			}
		}

		public void Release() {
			deferredHideKeyboardGuardConnector?.Dispose();
			deferredHideKeyboardGuardConnector = null;
			navigationController = null;
			viewController = null;
			rootViewControllerRef = null;
		}

		class DeferredKeyboardConnector : SafeKeyboardPlatformTracker.IDelegate {
			bool keyboardIsHiding;
			Action deferredAction;
			public DeferredKeyboardConnector() {
				SafeKeyboardPlatformTracker.Instance.AddDelegate(this);
				keyboardIsHiding = SafeKeyboardPlatformTracker.Instance.IsKeyboardHiding;
				deferredAction = null;
			}
			public void Dispose() {
				SafeKeyboardPlatformTracker.Instance.RemoveDelegate(this);
			}
			public bool DoOrDefer(Action action) {
				if(keyboardIsHiding) {
					deferredAction = action;
					return false;
				}
				return true;
			}
			void SafeKeyboardPlatformTracker.IDelegate.OnKeyboardWillShow(NSNotification notification) { }
			void SafeKeyboardPlatformTracker.IDelegate.OnKeyboardDidShow(NSNotification notification) { }
			void SafeKeyboardPlatformTracker.IDelegate.OnKeyboardWillHide(NSNotification notification) { keyboardIsHiding = true; }
			void SafeKeyboardPlatformTracker.IDelegate.OnKeyboardDidHide(NSNotification notification) {
				keyboardIsHiding = false;
				if(deferredAction != null) {
					var action = deferredAction;
					deferredAction = null;
					action();
				}
			}
		}
	}
}
