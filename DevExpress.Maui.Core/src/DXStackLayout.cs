/*
 * Lays out visible children in one row, sizing the row as a strip of their widths and placing them
 * by one of seven alignment modes. MeasureCore and ArrangeCore hand their work to the shared
 * static Measure and Arrange routines. Those routines work only in horizontal terms: x advances
 * along the row, and every child gets the full bounds height. ArrangeInverse lets the same
 * routines serve a vertical stack by swapping axes on the way in and on the way out. Placement
 * rects go back through ArrangeDelegate by index, so indices must follow the order of the size
 * list that was passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core {
	public class DXStackLayout : DXLayoutBase {
		/// <summary>
		/// Each of the three properties calls InvalidateMeasure(false) when it changes, so the new
		/// value takes effect on the next measure.
		/// </summary>
		public static readonly BindableProperty OrientationProperty = BindableProperty.Create("Orientation", typeof(StackOrientation), typeof(DXStackLayout), StackOrientation.Vertical, BindingMode.OneWay, null, (x, ov, nv) => ((DXStackLayout)x).InvalidateMeasure(false));
		public static readonly BindableProperty ItemSpacingProperty = BindableProperty.Create("ItemSpacing", typeof(double), typeof(DXStackLayout), (double)0, BindingMode.OneWay, null, (x, ov, nv) => ((DXStackLayout)x).InvalidateMeasure(false));
		public static readonly BindableProperty ItemAlignmentProperty = BindableProperty.Create("ItemAlignment", typeof(LayoutItemAlignment), typeof(DXStackLayout), LayoutItemAlignment.Start, BindingMode.OneWay, null, (x, ov, nv) => ((DXStackLayout)x).InvalidateMeasure(false));

		public StackOrientation Orientation { get => (StackOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
		public double ItemSpacing { get => (double)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }
		public LayoutItemAlignment ItemAlignment { get => (LayoutItemAlignment)GetValue(ItemAlignmentProperty); set => SetValue(ItemAlignmentProperty, value); }

		/// <summary>
		/// True for the vertical orientation, that is, any value other than Horizontal.
		/// </summary>
		protected override bool InverseLayoutCore => Orientation != StackOrientation.Horizontal;

		protected override Size MeasureCore(Size s) {
			return Measure(s, ItemSpacing, Children, (child, a) => MeasureChild(child, a, false));
		}
		protected override void ArrangeCore(Rect bounds) {
			// Hidden children are dropped before sizes are built so that the index passed to the
			// callback lines up with visibleChildren; Measure skips the same children.
			var visibleChildren = Children.Where(x => x.IsVisible).ToList();
			var itemsSizes = visibleChildren.Select(it => new DXSize(GetSizeRequest(it), GetMaxSizeRequest(it), GetDesiredSize(it, true))).ToList();
			Arrange(ItemAlignment, bounds, itemsSizes, ItemSpacing, (childIndex, r) => ArrangeChild(visibleChildren[childIndex], r, false));
		}
		/// <summary>
		/// Sums the children's widths and takes the largest height. Example: visible widths 40, 50
		/// and 60 with a spacing of 8 after DpiHelper.FloorByDpiOnAndroid give 150 + 2 * 8 = 166.
		/// If s.Width is 120, the width is clamped to 120. Height is never clamped. With no visible
		/// children the result is 0 by 0.
		/// </summary>
		internal static Size Measure(Size s, double spacing, IEnumerable<VisualElement> children, Func<VisualElement, Size, Size> measureChild) {
			double w = 0;
			double maxHeight = 0;
			int count = 0;
			foreach(var child in children.Where(x => x.IsVisible)) {
				// An infinite width lets each child report its natural width, while its height
				// stays limited to what is available.
				Size mSize = measureChild(child, new Size(double.PositiveInfinity, s.Height));
				maxHeight = Math.Max(maxHeight, mSize.Height);
				w += mSize.Width;
				count++;
			}
			double spacingValue = DpiHelper.FloorByDpiOnAndroid(spacing);
			// Spacing goes only between children, so n children add n - 1 gaps.
			w += count > 1 ? spacingValue * (count - 1) : 0;
			if(w > s.Width) { 
				w = s.Width; 
			}
			return new Size(w, maxHeight);
		}
		/// <summary>
		/// Start, Center and the three Space modes need only desired sizes; Fill and FillUniform
		/// also use the request and max request. An alignment value not listed here arranges
		/// nothing.
		/// </summary>
		internal static void Arrange(LayoutItemAlignment itemsAlignment, Rect bounds, IList<DXSize> itemsSizes, double spacing, ArrangeDelegate arrangeDelegate) {
			switch(itemsAlignment) {
				case LayoutItemAlignment.Start:
					ArrangeStart(bounds, itemsSizes.Select(it => it.Desired).ToList(), spacing, arrangeDelegate);
					break;
				case LayoutItemAlignment.Center:
					ArrangeCenter(bounds, itemsSizes.Select(it => it.Desired).ToList(), spacing, arrangeDelegate);
					break;
				case LayoutItemAlignment.Fill:
					ArrangeFill(bounds, itemsSizes, spacing, arrangeDelegate);
					break;
				case LayoutItemAlignment.FillUniform:
					ArrangeFillUniform(bounds, itemsSizes, spacing, arrangeDelegate);
					break;
				case LayoutItemAlignment.SpaceAround:
					ArrangeSpaceAround(bounds, itemsSizes.Select(it => it.Desired).ToList(), spacing, arrangeDelegate);
					break;
				case LayoutItemAlignment.SpaceBetween:
					ArrangeSpaceBetween(bounds, itemsSizes.Select(it => it.Desired).ToList(), spacing, arrangeDelegate);
					break;
				case LayoutItemAlignment.SpaceEvenly:
					ArrangeSpaceEvenly(bounds, itemsSizes.Select(it => it.Desired).ToList(), spacing, arrangeDelegate);
					break;
			}
		}
		internal static void ArrangeInverse(LayoutItemAlignment itemsAlignment, Rect bounds, IList<DXSize> itemsSizes, double spacing, ArrangeDelegate arrangeDelegate) {
			// Transposes the bounds and each DXSize, runs the horizontal algorithm, then maps
			// every resulting rect back with Inverse before passing it on.
			Arrange(itemsAlignment, bounds.Inverse(), itemsSizes.Select(x => x.Inverse()).ToList(), spacing, (i, r) => arrangeDelegate(i, r.Inverse()));
		}
		/// <summary>
		/// Packs children from the left edge at their desired widths; if they overflow, later
		/// children extend past the right edge of bounds.
		/// </summary>
		static void ArrangeStart(Rect bounds, IList<Size> childrenSizes, double spacing, ArrangeDelegate arrangeDelegate) {
			double childX = bounds.X;
			double childY = bounds.Y;
			spacing = DpiHelper.FloorByDpiOnAndroid(spacing);
			for(int i = 0; i < childrenSizes.Count; i++) {
				double childW = childrenSizes[i].Width;
				var childLocationX = DpiHelper.RoundByDpiOnAndroid(childX);
				arrangeDelegate(i, new Rect(new Point(childLocationX, childY), new Size(childW, bounds.Height)));
				childX += childW + spacing;
			}
		}
		static void ArrangeCenter(Rect bounds, IList<Size> childrenSizes, double spacing, ArrangeDelegate arrangeDelegate) {
			double childX = bounds.X;
			double childY = bounds.Y;
			spacing = DpiHelper.FloorByDpiOnAndroid(spacing);
			// This is the width left over after children and gaps. Example: bounds width 200,
			// widths 40 and 60 and spacing 10 give 200 - 100 - 10 = 90, so the row starts at X +
			// 45. With no leftover, the row starts at the left edge instead of moving left.
			double indentX = bounds.Width - childrenSizes.Sum(x => x.Width) - spacing * (childrenSizes.Count - 1);
			if(indentX > 0) {
				childX += indentX / 2;
				childX = DpiHelper.FloorByDpiOnAndroid(childX);
			}
			for(int i = 0; i < childrenSizes.Count; i++) {
				double childW = childrenSizes[i].Width;
				var childLocationX = DpiHelper.RoundByDpiOnAndroid(childX);
				arrangeDelegate(i, new Rect(new Point(childLocationX, childY), new Size(childW, bounds.Height)));
				childX += childW + spacing;
			}
		}
		static void ArrangeFillUniform(Rect bounds, IList<DXSize> childrenSizes, double spacing, ArrangeDelegate arrangeDelegate) {
			double childX = bounds.X;
			double childY = bounds.Y;
			// This is the width left for children once the gaps are removed; here spacing is not
			// passed through DpiHelper and positions are not rounded.
			double w = bounds.Width - spacing * (childrenSizes.Count - 1);
			// Results are read back by index, so SizeCalculator.Measure must return them in
			// childrenSizes order.
			var measuredWidth = SizeCalculator.Measure(childrenSizes.Select(x => x.ToConstrainedSize()), w).ToList();
			for(int i = 0; i < childrenSizes.Count; i++) {
				double childW = measuredWidth[i];
				arrangeDelegate(i, new Rect(new Point(childX, childY), new Size(childW, bounds.Height)));
				childX += childW + spacing;
			}
		}
		static void ArrangeFill(Rect bounds, IList<DXSize> childrenSizes, double spacing, ArrangeDelegate arrangeDelegate) {
			double childX = bounds.X;
			double childY = bounds.Y;
			// Leftover width is shared among children whose Request.Width is -1; children with an
			// explicit request keep their desired width. In widthIncrease, -1 marks a child whose
			// extra width is not yet settled, and starsCount counts the settled ones. If there is
			// no leftover, every increase stays 0.
			double indentX = bounds.Width - spacing * (childrenSizes.Count - 1) - childrenSizes.Sum(x => x.Desired.Width);
			double[] widthIncrease = new double[childrenSizes.Count];
			int starsCount = 0;
			if(indentX > 0) {
				for(int i = 0; i < childrenSizes.Count; i++) {
					widthIncrease[i] = -1;
				}
				for(int i = 0; i < childrenSizes.Count; i++) {
					if(childrenSizes[i].Request.Width != -1) {
						widthIncrease[i] = 0;
						starsCount++;
					}
				}
				// When every child has a request the divisor is zero and the share becomes
				// infinite, but then no child is left unsettled to receive it.
				double spaceAvailable = indentX / (childrenSizes.Count - starsCount);
				for(int i = 0; i < childrenSizes.Count; i++) {
					// A child whose room up to MaxRequest is below the current share takes just
					// that room, and the rest is re-split among unsettled children, in one pass in
					// index order. Example: width 300, spacing 0, two auto children of desired
					// width 50 with max widths 80 and unbounded: the leftover is 200 and the share
					// 100. Child 0 takes its room of 30, leaving 170 for child 1, so the widths
					// become 80 and 220.
					double autoUnitSpaceCurrent = childrenSizes[i].MaxRequest.Width - childrenSizes[i].Desired.Width;
					if(autoUnitSpaceCurrent < spaceAvailable && widthIncrease[i] == -1) {
						widthIncrease[i] = autoUnitSpaceCurrent;
						starsCount++;
						indentX -= autoUnitSpaceCurrent;
						spaceAvailable = indentX / (childrenSizes.Count - starsCount);
					}
				}
				// Every child not capped above takes the final share.
				for(int i = 0; i < childrenSizes.Count; i++) {
					if(widthIncrease[i] == -1) {
						widthIncrease[i] = spaceAvailable;
					}
				}
			}
			for(int i = 0; i < childrenSizes.Count; i++) {
				double childW = childrenSizes[i].Desired.Width + widthIncrease[i];
				arrangeDelegate(i, new Rect(new Point(childX, childY), new Size(childW, bounds.Height)));
				childX += childW + spacing;
			}
		}
		static void ArrangeSpaceAround(Rect bounds, IList<Size> childrenSizes, double spacing, ArrangeDelegate arrangeDelegate) {
			double childX = bounds.X;
			double childY = bounds.Y;
			spacing = DpiHelper.FloorByDpiOnAndroid(spacing);
			// Half a share of leftover goes on each side of every child, so inner gaps are twice
			// the outer ones. Example: width 200, two children of 40, spacing 0: the leftover is
			// 120 and the half share 30, so the children sit at 30 and 130, leaving 30 at the
			// right.
			double indentX = bounds.Width - (spacing * (childrenSizes.Count - 1)) - childrenSizes.Sum(it => it.Width);
			double intervalX = 0;
			if(indentX > 0) {
				intervalX = indentX / childrenSizes.Count / 2;
				intervalX = DpiHelper.FloorByDpiOnAndroid(intervalX);
			}
			for(int i = 0; i < childrenSizes.Count; i++) {
				childX += intervalX;
				double childW = childrenSizes[i].Width;
				var childLocationX = DpiHelper.RoundByDpiOnAndroid(childX);
				arrangeDelegate(i, new Rect(new Point(childLocationX, childY), new Size(childW, bounds.Height)));
				childX += childW + spacing + intervalX;
			}
		}
		static void ArrangeSpaceEvenly(Rect bounds, IList<Size> childrenSizes, double spacing, ArrangeDelegate arrangeDelegate) {
			double childX = bounds.X;
			double childY = bounds.Y;
			spacing = DpiHelper.FloorByDpiOnAndroid(spacing);
			double indentX = bounds.Width - (spacing * (childrenSizes.Count - 1)) - childrenSizes.Sum(it => it.Width);
			double intervalX = 0;
			// If the leftover is under two spacings the row is only centered; otherwise both outer
			// edges and every gap get spacing + intervalX. Example: width 200, two children of 40,
			// spacing 10: the leftover is 110 and the interval (110 - 20) / 3 = 30, so the
			// children sit at 40 and 120 with 40 left at the right.
			if(indentX > 0 && indentX < 2 * spacing) {
				childX += indentX / 2;
				childX = DpiHelper.FloorByDpiOnAndroid(childX);
			}
			else if(indentX > 0) {
				intervalX = (indentX - spacing * 2) / (childrenSizes.Count + 1);
				intervalX = DpiHelper.FloorByDpiOnAndroid(intervalX);
				childX += spacing + intervalX;
			}
			for(int i = 0; i < childrenSizes.Count; i++) {
				double childW = childrenSizes[i].Width;
				var childLocationX = DpiHelper.RoundByDpiOnAndroid(childX);
				arrangeDelegate(i, new Rect(new Point(childLocationX, childY), new Size(childW, bounds.Height)));
				childX += childW + spacing + intervalX;
			}
		}
		static void ArrangeSpaceBetween(Rect bounds, IList<Size> childrenSizes, double spacing, ArrangeDelegate arrangeDelegate) {
			double childX = bounds.X;
			double childY = bounds.Y;
			spacing = DpiHelper.FloorByDpiOnAndroid(spacing);
			// The first child sits at the left edge and the last ends at the right edge, with the
			// leftover split among the n - 1 gaps. Example: width 200, three children of 40,
			// spacing 0: the interval is 40, so the children sit at 0, 80 and 160.
			double indentX = bounds.Width - (spacing * (childrenSizes.Count - 1)) - childrenSizes.Sum(it => it.Width);
			double intervalX = 0;
			if(indentX > 0) {
				intervalX = indentX / (childrenSizes.Count - 1);
				intervalX = DpiHelper.FloorByDpiOnAndroid(intervalX);
			}
			for(int i = 0; i < childrenSizes.Count; i++) {
				double childW = childrenSizes[i].Width;
				var childLocationX = DpiHelper.RoundByDpiOnAndroid(childX);
				arrangeDelegate(i, new Rect(new Point(childLocationX, childY), new Size(childW, bounds.Height)));
				childX += childW + spacing + intervalX;
			}
		}
		/// <summary>
		/// Receives a child's index within the size list given to Arrange, plus the rect to give
		/// that child.
		/// </summary>
		internal delegate void ArrangeDelegate(int childIndex, Rect r);
		internal record struct DXSize(Size Request, Size MaxRequest, Size Desired) {
			public DXSize Inverse() {
				return new DXSize(new Size(Request.Height, Request.Width), new Size(MaxRequest.Height, MaxRequest.Width), new Size(Desired.Height, Desired.Width));
			}
			public ConstrainedSize ToConstrainedSize() {
				// A struct member cannot capture this in a lambda, so the callback captures a copy
				// instead.
				var self = this;
				// A request width of -1 becomes a star length; any other request becomes a fixed
				// length.
				var size = Request.Width == -1 ? GridLength.Star : new GridLength(Request.Width);
				return new ConstrainedSize(size, Desired.Width, MaxRequest.Width, () => self.Desired.Width);
			}
		}
	}
}
