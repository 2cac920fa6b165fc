using CoreGraphics;
using LanvaNix.ExtensionMethods;
using System.Runtime.CompilerServices;
using UIKit;

namespace LanvaNix.Platforms.iOS.Extensions;

public static class UIVIewExtension
{
	/// <summary>
	/// Calculate for IOS the total height of a view inside with ScrollView not include status bar or safe area
	/// </summary>
	public static double GetRelativeBottomY(this UIView view, UIView rootView)
	{
		if (rootView is null || view is null)
		{
			throw new ArgumentException(rootView is null ? nameof(rootView) : nameof(view));
		}

		var safeAreaInsets = rootView.SafeAreaInsets;

		// Convert the bottom-right corner of the view to the root view's coordinate system
		var bottomRightPoint = new CGPoint(view.Bounds.GetMaxX(), view.Bounds.GetMaxY());
		var relativePoint = view.ConvertPointToView(bottomRightPoint, rootView);

		// Calculate the true relative height (height from the top of the screen)
		return relativePoint.Y + safeAreaInsets.Bottom;
	}

	public static bool IsKeyboardOverlapping(this UIView view, CGRect keyboardFrame)
	{
		// Uses the key window of the foreground-active scene; with none, the view is treated as
		// not overlapped.
		if (UIApplication.SharedApplication.ConnectedScenes.FirstOrDefault(x => x.ActivationState is UISceneActivationState.ForegroundActive) is UIWindowScene winScene &&
			winScene.Windows.FirstOrDefault(x => x.IsKeyWindow) is UIWindow window)
		{
			// For a text view only the caret matters, so a tall editor whose caret is above the
			// keyboard is not moved.
			if(view is UITextView txtView)
			{
				if (!txtView.IsFirstResponder || txtView.SelectedTextRange is null)
				{
					return false;
				}

				// get text caret position
				var caretRect = txtView.GetCaretRectForPosition(txtView.SelectedTextRange.Start);
				var caretFrame = txtView.ConvertRectToView(caretRect, window);
				return keyboardFrame.IntersectsWith(caretFrame);
			}

			// view.Bounds is in view's own coordinates, matching the space it is converted from.
			var viewFrameInWindow = window.ConvertRectFromView(view.Bounds, view);
			return viewFrameInWindow.IntersectsWith(keyboardFrame);
		}

		return false;
	}

	public static UIView? FindFirstResponder(this UIView view)
	{
		if (view.IsFirstResponder)
		{
			return view;
		}

		foreach (UIView subView in view.Subviews)
		{
			var responder = subView.FindFirstResponder();
			if (responder is not null)
			{
				return responder;
			}
		}

		return null;
	}
	/// <summary>
	/// Returns the nearest ancestor scroll view, passing over collection views even though they are
	/// scroll views.
	/// </summary>
	public static UIScrollView? IsParentScrollView(this UIView view)
	{
		// check if the Superview is UIScrollView
		var superView = view.Superview;
		while (superView is not null)
		{
			if (superView is UICollectionView)
			{
				superView = superView.Superview;
			}
			else if (superView is UIScrollView scrollView)
			{
				return scrollView;
			}
			else
			{
				superView = superView.Superview;
			}
		}
		return null;
	}

	/// <summary>
	/// Calculate offset for scroll up a rootView for let user see the view that is behind the keyboard
	/// </summary>
	public static double CalculateOffsetForOpenedKeyboard(this UIView view, UIView rootView, CGRect keyboardFrame)
	{
		if (view is null || rootView is null)
		{
			throw new ArgumentException(view is null ? nameof(view) : nameof(rootView));
		}

		var keyboardHeight = keyboardFrame.Height;
		if (keyboardHeight == 0) return 0;

		var rootViewHeight = rootView.Frame.Height;
		var viewRelativeBottomY = view.GetRelativeBottomY(rootView);

		// calculate offset for scroll up rootView
		return Math.Max(0, viewRelativeBottomY - (rootViewHeight - keyboardHeight));
	}
}
