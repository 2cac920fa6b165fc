/*
 * Extension helpers for MAUI values, plus null-propagating helpers. MauiExtensions covers template
 * selection, running work on the dispatcher's thread, Brush and Color tests, NaN checks, maxima
 * and axis swaps for Thickness, CornerRadius, Size, Point and Rect, and navigation calls whose
 * animation a static test switch can turn off. MayBe offers chainable calls that return null,
 * default or a fallback when the input is null.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System.Threading.Tasks;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Graphics;
using System;
using Microsoft.Maui.Dispatching;
using System.Linq;

namespace DevExpress.Maui.Core.Internal {
	public static class MauiExtensions {
		/// <summary>
		/// When true, every DX navigation wrapper below passes animated as false, whatever argument
		/// it gets.
		/// </summary>
		public static bool Test_DisableNavigationAnimation { get; set; } = false;//for tests only
		/// <summary>
		/// A NaN-filled value; GetNotNaN turns it into a zero Thickness or CornerRadius.
		/// </summary>
		public static readonly Thickness NaNThickness = new Thickness(double.NaN);
		public static readonly CornerRadius NaNCornerRadius = new CornerRadius(double.NaN);
		/// <summary>
		/// A DataTemplateSelector is asked for the concrete template for this item; any other
		/// template is returned as is.
		/// </summary>
		public static DataTemplate SelectTemplate(this DataTemplate x, object item, BindableObject container) {
			if (x is DataTemplateSelector selector)
				return selector.SelectTemplate(item, container);
			else
				return x;
		}
		/// <summary>
		/// Runs the action inline when already on the dispatcher's thread and otherwise posts it,
		/// so the caller cannot assume it has finished on return.
		/// </summary>
		public static void DispatchIfRequered(this IDispatcher dispatcher, Action action) {
			if (dispatcher.IsDispatchRequired) {
				dispatcher.Dispatch(action);
			}
			else {
				action();
			}
		}
		public static bool IsNullOrEmpty(this Brush x) {
			if (x == null)
				return true;
			return x.IsEmpty;
		}
		/// <summary>
		/// Maps each of the four alignment values one to one; any other value throws
		/// NotImplementedException.
		/// </summary>
		public static LayoutOptions ToLayoutOptions(this LayoutAlignment x) {
			switch(x) {
				case LayoutAlignment.Start:
					return LayoutOptions.Start;
				case LayoutAlignment.End:
					return LayoutOptions.End;
				case LayoutAlignment.Center:
					return LayoutOptions.Center;
				case LayoutAlignment.Fill:
					return LayoutOptions.Fill;
				default:
					throw new NotImplementedException();
			}
		}
		public static bool IsNaN(this Thickness x) {
			return x.IsNaN;
		}
		public static Thickness GetNotNaN(this Thickness x)
			=> IsNaN(x)? new Thickness() : x;
		public static bool IsUniform(this Thickness x) {
			return x.Top == x.Left && x.Top == x.Right && x.Top == x.Bottom;
		}
		/// <summary>
		/// Raises each side to at least y: Thickness(2,5,0,8).Max(4) gives (4,5,4,8).
		/// </summary>
		public static Thickness Max(this Thickness x, double y) {
			var left = Math.Max(y, x.Left);
			var top = Math.Max(y, x.Top);
			var right = Math.Max(y, x.Right);
			var bottom = Math.Max(y, x.Bottom);
			return new Thickness(left, top, right, bottom);
		}
		public static Thickness Max(this Thickness x, Thickness y) {
			var left = Math.Max(y.Left, x.Left);
			var top = Math.Max(y.Top, x.Top);
			var right = Math.Max(y.Right, x.Right);
			var bottom = Math.Max(y.Bottom, x.Bottom);
			return new Thickness(left, top, right, bottom);
		}
		/// <summary>
		/// True if any single corner is NaN, not only when all of them are.
		/// </summary>
		public static bool IsNaN(this CornerRadius x) {
			return double.IsNaN(x.TopLeft) || double.IsNaN(x.TopRight) || double.IsNaN(x.BottomLeft) || double.IsNaN(x.BottomRight);
		}
		public static CornerRadius GetNotNaN(this CornerRadius x)
			=> x.IsNaN()? new CornerRadius() : x;
		public static bool IsUniform(this CornerRadius x) {
			return x.TopLeft == x.TopRight && x.TopLeft == x.BottomLeft && x.TopLeft == x.BottomRight;
		}
		public static CornerRadius Max(this CornerRadius x, double y) {
			var tl = Math.Max(y, x.TopLeft);
			var tr = Math.Max(y, x.TopRight);
			var bl = Math.Max(y, x.BottomLeft);
			var br = Math.Max(y, x.BottomRight);
			return new CornerRadius(tl, tr, bl, br);
		}
		public static CornerRadius Max(this CornerRadius x, CornerRadius y) {
			var tl = Math.Max(y.TopLeft, x.TopLeft);
			var tr = Math.Max(y.TopRight, x.TopRight);
			var bl = Math.Max(y.BottomLeft, x.BottomLeft);
			var br = Math.Max(y.BottomRight, x.BottomRight);
			return new CornerRadius(tl, tr, bl, br);
		}
		/// <summary>
		/// Inverse swaps the horizontal and vertical axes, e.g. Size(10,20) becomes (20,10); for a
		/// Rect both position and size are swapped, and for a Thickness left swaps with top and
		/// right with bottom.
		/// </summary>
		public static Size Inverse(this Size x) {
			return new Size(x.Height, x.Width);
		}
		public static Point Inverse(this Point x) {
			return new Point(x.Y, x.X);
		}
		public static Rect Inverse(this Rect x) {
			return new Rect(x.Y, x.X, x.Height, x.Width);
		}
		public static Thickness Inverse(this Thickness x) {
			return new Thickness(x.Top, x.Left, x.Bottom, x.Right);
		}
		/// <summary>
		/// The size is floored too, so Rect (0.5,0,10.9,3.2) becomes (0,0,10,3).
		/// </summary>
		public static Rect Floor(this Rect x) {
			return new Rect(Math.Floor(x.X), Math.Floor(x.Y), Math.Floor(x.Width), Math.Floor(x.Height));
		}
		/// <summary>
		/// An alpha equal to the current one returns the same instance before the range check;
		/// otherwise alpha must lie in 0..1 or ArgumentOutOfRangeException is thrown.
		/// </summary>
		public static Color OverrideAlpha(this Color color, double alpha) {
			if (color.Alpha == alpha)
				return color;
			if (alpha < 0 || alpha > 1)
				throw new ArgumentOutOfRangeException(nameof(alpha));
			return new Color(color.Red, color.Green, color.Blue, (float)alpha);
		}
		/// <summary>
		/// Moves each channel toward the overlay by the overlay's alpha and keeps the base alpha:
		/// red (1,0,0,1) under blue (0,0,1,0.5) gives (0.5,0,0.5,1).
		/// </summary>
		public static Color Overlay(this Color color, Color overlayColor) {
			var r = color.Red + (overlayColor.Red - color.Red) * overlayColor.Alpha;
			var g = color.Green + (overlayColor.Green - color.Green) * overlayColor.Alpha;
			var b = color.Blue + (overlayColor.Blue - color.Blue) * overlayColor.Alpha;
			var a = color.Alpha;
			return Color.FromRgba(r, g, b, a);
		}
		public static bool IsTransparent(this Color color)
			=> color == Colors.Transparent;
		/// <summary>
		/// The null test comes first, so IsTransparent is never reached with null.
		/// </summary>
		public static bool IsNullOrTransparent(this Color color) {
			return color == null || IsTransparent(color);
		}
		public static Task PushAsyncDX(this INavigation navigation, Page page, bool animated = true) {
			return navigation.PushAsync(page, animated && !Test_DisableNavigationAnimation);
		}
		public static Task PushModalAsyncDX(this INavigation navigation, Page page, bool animated = true) {
			return navigation.PushModalAsync(page, animated && !Test_DisableNavigationAnimation);
		}
		public static Task<Page> PopAsyncDX(this INavigation navigation, bool animated = true) {
			return navigation.PopAsync(animated && !Test_DisableNavigationAnimation);
		}
		public static Task<Page> PopModalAsyncDX(this INavigation navigation, bool animated = true) {
			return navigation.PopModalAsync(animated && !Test_DisableNavigationAnimation);
		}
	}
	[System.Diagnostics.DebuggerStepThrough]
	public static class MayBe {
		/// <summary>
		/// Returns null without calling the evaluator when input is null, so calls can be chained,
		/// as in a.With(x =&gt; x.B).With(y =&gt; y.C).
		/// </summary>
		public static TR With<TI, TR>(this TI input, Func<TI, TR> evaluator)
			where TI : class
			where TR : class {
			return input == null ? null : evaluator(input);
		}
		/// <summary>
		/// An empty string is treated the same as null.
		/// </summary>
		public static TR WithString<TR>(this string input, Func<string, TR> evaluator)
			where TR : class {
			return string.IsNullOrEmpty(input) ? null : evaluator(input);
		}
		/// <summary>
		/// A missing value yields fallback(), or default(TR) when no fallback is passed; the
		/// evaluator only sees inputs that have a value.
		/// </summary>
		public static TR Return<TI, TR>(this TI? input, Func<TI?, TR> evaluator, Func<TR> fallback)
			where TI : struct
			=> !input.HasValue ? (fallback == null ? default(TR) : fallback()) : evaluator(input.Value);
		public static TR Return<TI, TR>(this TI input, Func<TI, TR> evaluator, Func<TR> fallback)
			where TI : class => input == null ? (fallback == null ? default(TR) : fallback()) : evaluator(input);
		public static bool ReturnSuccess<TI>(this TI input)
			where TI : class
			=> input != null;
		/// <summary>
		/// Keeps the input only when the predicate holds; IfNot below keeps it only when the
		/// predicate fails.
		/// </summary>
		public static TI If<TI>(this TI input, Func<TI, bool> evaluator)
			where TI : class {
			return input == null ? null : evaluator(input) ? input : null;
		}
		public static TI IfNot<TI>(this TI input, Func<TI, bool> evaluator)
			where TI : class {
			return input == null ? null : evaluator(input) ? null : input;
		}
		/// <summary>
		/// Runs the side effect and returns the same input so the chain can continue.
		/// </summary>
		public static TI Do<TI>(this TI input, Action<TI> action) where TI : class {
			if (input == null)
				return null;
			action(input);
			return input;
		}
	}
}
