/*
 * Hosts the sheet content inside a grabber view that becomes this controller's root view.
 * IsPresented follows the appear and disappear callbacks, and a weakly referenced listener is told
 * of both.
 */
using System;
using CoreGraphics;
using DevExpress.iOS.Navigation;
using UIKit;

namespace DevExpress.Maui.Controls.Internal {
	class SheetViewController : UIViewController {
		readonly WeakReference sheetStateListenerRef;
		ISheetStateListener SheetStateListener { get { return sheetStateListenerRef?.Target as ISheetStateListener; } }
		internal DXGrabberView GrabberView {
			get { return View as DXGrabberView; }
		}
		public bool IsPresented { get; private set; }
		public SheetViewController(ISheetStateListener sheetStateListener) {
			sheetStateListenerRef = new WeakReference(sheetStateListener);
		}
		public void UpdateContent(UIView content) {
			GrabberView?.Dispose();
			var grabberView = new DXGrabberView() { };
			if(content != null)
				grabberView.AddSubview(content);
			// Each update disposes the previous grabber view and installs a new one, so
			// GrabberView returns the latest; null content leaves it empty.
			View = grabberView;
		}
		public override void ViewDidAppear(bool animated) {
			SheetStateListener?.OnAppear();
			base.ViewDidAppear(animated);
			IsPresented = true;
		}
		/// <summary>
		/// The listener is notified before IsPresented turns true on appear, but only after it
		/// turns false on disappear.
		/// </summary>
		public override void ViewDidDisappear(bool animated) {
			base.ViewDidDisappear(animated);
			IsPresented = false;
			SheetStateListener?.OnDisappear();
		}
		public interface ISheetStateListener {
			void OnAppear();
			void OnDisappear();
		}
	}
}
