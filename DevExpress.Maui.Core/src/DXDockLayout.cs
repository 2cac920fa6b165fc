/*
 * Docks each visible child against the left, top, right or bottom edge of the space the earlier
 * children leave, in child order. Each child gets its desired size along the docked axis and the
 * whole remaining extent across it. MeasureCore and ArrangeCore pair each visible child with its
 * attached Dock value and pass the list to the generic Calculator, which works through measure and
 * arrange delegates. Changing spacing, StretchLastItem or InverseLayout invalidates this layout.
 * Changing a child's Dock invalidates its parent only when that parent is a DXDockLayout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core {
    public class DXDockLayout : DXLayoutBase {
        /// <summary>
        /// Attached per child, defaulting to Left; changes go through the static InvalidateMeasure
        /// below, not the instance overload.
        /// </summary>
        public static readonly BindableProperty DockProperty = BindableProperty.CreateAttached("Dock", typeof(Dock), typeof(DXDockLayout), Dock.Left, propertyChanged: (x, o, n) => InvalidateMeasure(x));
        public static readonly BindableProperty VerticalSpacingProperty = BindableProperty.Create(nameof(VerticalSpacing), typeof(double), typeof(DXDockLayout), 0.0, propertyChanged: (x,ov,nv) => ((DXDockLayout)x).InvalidateMeasure(false));
        public static readonly BindableProperty HorizontalSpacingProperty = BindableProperty.Create(nameof(HorizontalSpacing), typeof(double), typeof(DXDockLayout), 0.0, propertyChanged: (x,ov,nv) => ((DXDockLayout)x).InvalidateMeasure(false));
        public static readonly BindableProperty StretchLastItemProperty = BindableProperty.Create(nameof(StretchLastItem), typeof(bool), typeof(DXDockLayout), true, propertyChanged: (x,ov,nv) => ((DXDockLayout)x).InvalidateMeasure(false));
        internal static readonly BindableProperty InverseLayoutProperty = BindableProperty.Create(nameof(InverseLayout), typeof(bool), typeof(DXDockLayout), false, propertyChanged: (x,ov,nv) => ((DXDockLayout)x).InvalidateMeasure(false));

        public static Dock GetDock(VisualElement x) { return (Dock)x.GetValue(DockProperty); }
        public static void SetDock(VisualElement x, Dock v) { x.SetValue(DockProperty, v); }
        /// <summary>
        /// Does nothing for an object that is not a VisualElement or whose Parent is not a
        /// DXDockLayout.
        /// </summary>
        static void InvalidateMeasure(BindableObject x) {
            if(!(x is VisualElement child)) return;
            if(!(child.Parent is DXDockLayout panel)) return;
            panel.InvalidateMeasure(true);
        }

        public double VerticalSpacing {
            get { return (double)GetValue(VerticalSpacingProperty); }
            set { SetValue(VerticalSpacingProperty, value); }
        }
        public double HorizontalSpacing {
            get { return (double)GetValue(HorizontalSpacingProperty); }
            set { SetValue(HorizontalSpacingProperty, value); }
        }
        public bool StretchLastItem {
            get { return (bool)GetValue(StretchLastItemProperty); }
            set { SetValue(StretchLastItemProperty, value); }
        }
        internal bool InverseLayout {
            get { return (bool)GetValue(InverseLayoutProperty); }
            set { SetValue(InverseLayoutProperty, value); }
        }
        protected override bool InverseLayoutCore { get { return InverseLayout; } }
        protected override Size MeasureCore(Size s) {
            // The query is deferred, and Calculator enumerates it twice (Count and foreach), so
            // the visibility filter and Dock lookup run twice per pass.
            var children = Children.Where(x => x.IsVisible).Select(x => (x, GetDock(x)));
            return Calculator.Measure(s, HorizontalSpacing, VerticalSpacing, (x, b) => MeasureChild(x, b, false), children);
        }
        protected override void ArrangeCore(Rect r) {
            var children = Children.Where(x => x.IsVisible).Select(x => (x, GetDock(x)));
            Calculator.Arrange(r.Location, r.Size, HorizontalSpacing, VerticalSpacing, StretchLastItem, x => GetDesiredSize(x, true), (x, p, s) => ArrangeChild(x, new Rect(p, s), false), children);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static class Calculator {
            /// <summary>
            /// Left and Right children both add to left, and Top and Bottom to top, so opposite
            /// edges are not told apart here. Example: size 100x50, hSpacing 5, children Left 30x20
            /// then Top 40x10. The first is offered 100x50, so left becomes 35 and h becomes 20.
            /// The second is offered 65x50, so top becomes 10 and w becomes 35+40=75. The result is
            /// 75x20.
            /// </summary>
            public static Size Measure<TChild>(Size s, double hSpacing, double vSpacing, Func<TChild, Size, Size> measure, IEnumerable<(TChild, Dock)> children) {
                double w = 0, h = 0, left = 0, top = 0;
                // count is the index of the last child. For no children it is -1, the loop never
                // runs, and the result is 0x0.
                int count = children.Count() - 1;
                var isOneChild = count == 0;
                int i = 0;
                foreach(var (child, dock) in children) {
                    // Each child is offered only the space the earlier children left, clamped at
                    // zero so it is never negative.
                    var c = new Size(Math.Max(0, s.Width - left), Math.Max(0, s.Height - top));
                    var childDesired = measure(child, c);
                    var isLastChild = i == count;
                    switch(dock) {
                        case Dock.Left:
                        case Dock.Right:
                            left += childDesired.Width;
                            // Spacing goes only between children, never after the last one, so a
                            // single child gets none.
                            if(!isOneChild && !isLastChild)
                                left += hSpacing;
                            h = Math.Max(h, top + childDesired.Height);
                            break;
                        case Dock.Top:
                        case Dock.Bottom:
                            top += childDesired.Height;
                            if(!isOneChild && !isLastChild)
                                top += vSpacing;
                            w = Math.Max(w, left + childDesired.Width);
                            break;
                    }
                    i++;
                }
                w = Math.Max(w, left);
                h = Math.Max(h, top);
                // The result never exceeds the offered size, even when the children's desired
                // sizes add up to more.
                if(w > s.Width) w = s.Width;
                if(h > s.Height) h = s.Height;
                return new Size(w, h);
            }
            /// <summary>
            /// Keeps four offsets that grow inward from each edge. Desired sizes come from
            /// getDesiredSize; the children are not measured again here.
            /// </summary>
            public static void Arrange<TChild>(Point p, Size s, double hSpacing, double vSpacing, bool stretchLastChild, Func<TChild, Size> getDesiredSize, Action<TChild, Point, Size> arrange, IEnumerable<(TChild, Dock)> children) {
                double left = 0, top = 0, right = 0, bottom = 0;
                int count = children.Count() - 1;
                var isOneChild = count == 0;
                int i = 0;
                foreach(var (child, dock) in children) {
                    var sz = getDesiredSize(child);
                    var childBounds = new Point(left, top);
                    // Starts as the whole remaining rectangle; a docked child then has only its
                    // docked axis cut to its desired size.
                    var availableSize = new Size(Math.Max(0, s.Width - (left + right)), Math.Max(0, s.Height - (top + bottom)));
                    var isLastChild = i == count;
                    // When stretching, the last child skips the switch and fills the whole
                    // remaining rectangle at (left, top), whatever its Dock.
                    if(!stretchLastChild || !isLastChild) {
                        switch(dock) {
                            case Dock.Left:
                                left += sz.Width;
                                if(!isOneChild && !isLastChild)
                                    left += hSpacing;
                                availableSize.Width = sz.Width;
                                break;
                            case Dock.Right:
                                right += sz.Width;
                                // X is set before the spacing is added, so the gap falls to the
                                // child's left. Example: width 100, spacing 5. A first Right child
                                // of width 20 gets X=80, and right becomes 25. A next one of width
                                // 10 gets X=65.
                                childBounds.X = Math.Max(0, s.Width - right);
                                if(!isOneChild && !isLastChild)
                                    right += hSpacing;
                                availableSize.Width = sz.Width;
                                break;
                            case Dock.Top:
                                top += sz.Height;
                                if(!isOneChild && !isLastChild)
                                    top += vSpacing;
                                availableSize.Height = sz.Height;
                                break;
                            case Dock.Bottom:
                                bottom += sz.Height;
                                // This mirrors the Right case vertically: Y comes from the bottom
                                // offset before the spacing is added.
                                childBounds.Y = Math.Max(0, s.Height - bottom);
                                if(!isOneChild && !isLastChild)
                                    bottom += vSpacing;
                                availableSize.Height = sz.Height;
                                break;
                        }
                    }
                    // The offsets so far are relative to the layout rectangle, so they are moved
                    // by its location before the child is placed.
                    childBounds.X += p.X;
                    childBounds.Y += p.Y;
                    arrange(child, childBounds, availableSize);
                    i++;
                }
            }
        }
    }
}
