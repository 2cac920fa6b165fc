/*
 * Passes the four UIKit keyboard show and hide notifications on to registered listeners through
 * one shared instance. The private constructor subscribes to the default notification center, so
 * the subscriptions start on first access to Instance, which Init forces. Listeners are held by
 * weak references, so registering does not keep them alive. Entries whose target has been
 * collected are dropped while a notification is dispatched. IsKeyboardHiding is true from the
 * will-hide notification until the did-hide notification.
 */
using Foundation;
using System;
using System.Collections.Generic;
using UIKit;
namespace DevExpress.Maui.Core.Internal {
	public class SafeKeyboardPlatformTracker  {
		public interface IDelegate {
			void OnKeyboardWillShow(NSNotification notification);
			void OnKeyboardDidShow(NSNotification notification);
			void OnKeyboardWillHide(NSNotification notification);
			void OnKeyboardDidHide(NSNotification notification);
		}
		public static SafeKeyboardPlatformTracker Instance { get; } = new SafeKeyboardPlatformTracker();
		public static void Init() {
			// Reading Instance runs the static initializer and so the constructor's observer
			// registration.
			var i = SafeKeyboardPlatformTracker.Instance;
		}
		public bool IsKeyboardHiding { get; private set; }
		/// <summary>
		/// Duplicates are allowed: a listener added twice is called twice per notification, and
		/// RemoveDelegate removes every copy.
		/// </summary>
		List<WeakReference> delegates = new List<WeakReference>();
		NSObject willShowNotificationToken = null;
		NSObject didShowNotificationToken = null;
		NSObject willHideNotificationToken = null;
		NSObject didHideNotificationToken = null;
		SafeKeyboardPlatformTracker() {
			willShowNotificationToken = NSNotificationCenter.DefaultCenter.AddObserver(UIKeyboard.WillShowNotification, OnKeyboardWillShow);
			didShowNotificationToken = NSNotificationCenter.DefaultCenter.AddObserver(UIKeyboard.DidShowNotification, OnKeyboardDidShow);
			willHideNotificationToken = NSNotificationCenter.DefaultCenter.AddObserver(UIKeyboard.WillHideNotification, OnKeyboardWillHide);
			didHideNotificationToken = NSNotificationCenter.DefaultCenter.AddObserver(UIKeyboard.DidHideNotification, OnKeyboardDidHide);
		}
		public void AddDelegate(IDelegate d) {
			delegates.Add(new WeakReference(d));
		}
		public void RemoveDelegate(IDelegate d) {
			for(int i = delegates.Count - 1; i >= 0; i--)
				if(delegates[i].Target == d)
					delegates.RemoveAt(i);
		}
		void OnKeyboardWillShow(NSNotification notification) {
			RaiseAction(d => d.OnKeyboardWillShow(notification));
		}
		void OnKeyboardWillHide(NSNotification notification) {
			// The flag is set before listeners are called, so they can read the hiding state
			// inside their own callback.
			IsKeyboardHiding = true;
			RaiseAction(d => d.OnKeyboardWillHide(notification));
		}
		void OnKeyboardDidHide(NSNotification notification) {
			IsKeyboardHiding = false;
			RaiseAction(d => d.OnKeyboardDidHide(notification));
		}
		void OnKeyboardDidShow(NSNotification notification) {
			RaiseAction(d => d.OnKeyboardDidShow(notification));
		}
		void RaiseAction(Action<IDelegate> action) {
			// Walking backwards lets RemoveAt drop dead entries without skipping the next one; as
			// a result, listeners are called in reverse order of registration.
			for(int i = delegates.Count - 1; i >= 0; i--) {
				IDelegate delegateInstance = delegates[i].Target as IDelegate;
				if(delegateInstance != null) {
					action(delegateInstance);
				} else
					delegates.RemoveAt(i);
			}
		}
		~SafeKeyboardPlatformTracker() {
			if(willShowNotificationToken != null) {
				willShowNotificationToken.Dispose();
				willShowNotificationToken = null;
			}
			if(didShowNotificationToken != null) {
				didShowNotificationToken.Dispose();
				didShowNotificationToken = null;
			}
			if(willHideNotificationToken != null) {
				willHideNotificationToken.Dispose();
				willHideNotificationToken = null;
			}
			if(didHideNotificationToken != null) {
				didHideNotificationToken.Dispose();
				didHideNotificationToken = null;
			}
		}
	}
}
