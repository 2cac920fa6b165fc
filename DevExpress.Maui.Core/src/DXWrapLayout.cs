/*
 * Arranges visible children in rows that wrap when the available width runs out, for a MAUI
 * layout. Measuring first sizes each visible child with unbounded space. Split then groups the
 * children into a RowManager of Row objects whose widths come from those desired sizes, and the
 * result is kept in the rows field. Arranging reuses that stored split: rows are placed as lines
 * using LineAlignment and LineSpacing, and children within each row using ItemAlignment and
 * ItemSpacing, so measure must run before arrange. With Flex wrapping, the greedy split is
 * rebalanced by moving children from the end of one row to the start of the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core {
    public class DXWrapLayout : DXLayoutBase {
        /// <summary>
        /// Result of the last measure; cleared at the start of each measure and read by
        /// ArrangeCore.
        /// </summary>
        RowManager rows;
        #region Public properties
        /// <summary>
        /// Each layout property requests a new measure on change, since any of them can alter how
        /// children split into rows or where rows sit.
        /// </summary>
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create("Orientation", typeof(StackOrientation), typeof(DXWrapLayout), StackOrientation.Horizontal, BindingMode.TwoWay,
            propertyChanged: (BindableObject o, object old, object val) => {
                ((DXWrapLayout)o).InvalidateMeasure(false);
            });
        public StackOrientation Orientation {
            get { return (StackOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }
        public static readonly BindableProperty ItemSpacingProperty = BindableProperty.Create("ItemSpacing", typeof(double), typeof(DXWrapLayout), 0.0, BindingMode.TwoWay,
            propertyChanged: (BindableObject o, object old, object val) => {
                ((DXWrapLayout)o).InvalidateMeasure(false);
            });
        public double ItemSpacing {
            get { return (double)GetValue(ItemSpacingProperty); }
            set { SetValue(ItemSpacingProperty, value); }
        }
        public static readonly BindableProperty LineSpacingProperty = BindableProperty.Create("LineSpacing", typeof(double), typeof(DXWrapLayout), 0.0, BindingMode.TwoWay,
            propertyChanged: (BindableObject o, object old, object val) => {
                ((DXWrapLayout)o).InvalidateMeasure(false);
            });
        public double LineSpacing {
            get { return (double)GetValue(LineSpacingProperty); }
            set { SetValue(LineSpacingProperty, value); }
        }
        public static readonly BindableProperty ItemAlignmentProperty = BindableProperty.Create("ItemAlignment", typeof(LayoutItemAlignment), typeof(DXWrapLayout), LayoutItemAlignment.Start, BindingMode.TwoWay,
            propertyChanged: (BindableObject o, object old, object val) => {
                ((DXWrapLayout)o).InvalidateMeasure(false);
            });
        public LayoutItemAlignment ItemAlignment {
            get { return (LayoutItemAlignment)GetValue(ItemAlignmentProperty); }
            set { SetValue(ItemAlignmentProperty, value); }
        }
        public static readonly BindableProperty LineAlignmentProperty = BindableProperty.Create("LineAlignment", typeof(LayoutItemAlignment), typeof(DXWrapLayout), LayoutItemAlignment.Start, BindingMode.TwoWay,
            propertyChanged: (BindableObject o, object old, object val) => {
                ((DXWrapLayout)o).InvalidateMeasure(false);
            });
        public LayoutItemAlignment LineAlignment {
            get { return (LayoutItemAlignment)GetValue(LineAlignmentProperty); }
            set { SetValue(LineAlignmentProperty, value); }
        }
        /// <summary>
        /// Wrap selects the split: NoWrap keeps one row, Regular stops after the greedy pass, and
        /// any other value, Flex by default, goes on to rebalance rows.
        /// </summary>
        public static readonly BindableProperty WrapProperty = BindableProperty.Create("Wrap", typeof(LayoutItemWrap), typeof(DXWrapLayout), LayoutItemWrap.Flex, BindingMode.TwoWay,
            propertyChanged: (BindableObject o, object old, object val) => {
                ((DXWrapLayout)o).InvalidateMeasure(false);
            });
        public LayoutItemWrap Wrap {
            get { return (LayoutItemWrap)GetValue(WrapProperty); }
            set { SetValue(WrapProperty, value); }
        }
        /// <summary>
        /// Reverse flips only the order of rows at arrange time; children keep their order inside
        /// each row.
        /// </summary>
        public static readonly BindableProperty ReverseProperty = BindableProperty.Create("Reverse", typeof(bool), typeof(DXWrapLayout), false, BindingMode.TwoWay,
            propertyChanged: (BindableObject o, object old, object val) => {
                ((DXWrapLayout)o).InvalidateMeasure(false);
            });
        public bool Reverse {
            get { return (bool)GetValue(ReverseProperty); }
            set { SetValue(ReverseProperty, value); }
        }
        protected override bool InverseLayoutCore => Orientation != StackOrientation.Horizontal;
        #endregion
        protected override Size MeasureCore(Size s) {
            if(!VisibleChildren.Any()) {
                return new Size();
            }
            // Clearing first means an arrange that finds no rows asks to measure again instead of
            // using stale rows.
            rows = null;
            foreach(var child in Children.Where(x => x.IsVisible)) {
                // Children are measured with infinite size so Split sees each child's
                // unconstrained desired width.
                MeasureChild(child, new Size(double.PositiveInfinity, double.PositiveInfinity), false);
            }
            rows = Split(s.Width, Wrap);
            // Width is capped at the available width, since one wide child or a NoWrap row can
            // exceed it; height adds LineSpacing between rows, so rows of 20 and 30 with spacing 5
            // give 55.
            return new Size(Math.Min(rows.MaxWidth, s.Width), rows.Height + (rows.Rows.Count - 1) * LineSpacing);
        }
        protected override void ArrangeCore(Rect bounds) {
            if(!VisibleChildren.Any()) {
                return;
            }
            if(rows == null) {
                InvalidateMeasure(false);
                return;
            }
            // Only the row order is reversed here, not the stored rows list.
            var rowsLocal = Reverse ? rows.Rows.Reverse().ToList() : rows.Rows;
            // Each row is handed to the stacking helper with its measured width and height as its
            // desired size; the callback then receives each row's bounds.
            var rowSizes = rowsLocal.Select(x => new DXStackLayout.DXSize(new Size(-1, -1), new Size(Double.MaxValue, Double.MaxValue), new Size(x.Width, x.Height))).ToList();
            DXStackLayout.ArrangeInverse(LineAlignment, bounds, rowSizes, LineSpacing, (rowIndex, rowBounds) => {
                Row row = rowsLocal[rowIndex];
                // Filtering again skips a child hidden after the measure that placed it in this
                // row.
                var visibleChildren = row.Children.Where(x => x.IsVisible).ToList();
                var sizes = visibleChildren.Select(it => new DXStackLayout.DXSize(GetSizeRequest(it), GetMaxSizeRequest(it), GetDesiredSize(it, true))).ToList();
                DXStackLayout.Arrange(ItemAlignment, rowBounds, sizes, ItemSpacing, (i, r) => {
                    ArrangeChild(visibleChildren[i], r, false);
                });
            });
        }
        /// <summary>
        /// Holds the rows for one available width AvSize and computes aggregates over them; Split
        /// builds it, and the Flex pass moves children between adjacent rows through it.
        /// </summary>
        class RowManager {
            public readonly DXWrapLayout Panel;
            public IList<Row> Rows { get; private set; }
            public Row Last { get { return Rows.Last(); } }
            /// <summary>
            /// Index of the row with the most free space per child; OrderBy is stable, so on a tie
            /// the later row wins.
            /// </summary>
            public int RowWithMaxCoef {
                get {
                    Row row = Rows.OrderBy(x => x.Coef).Last();
                    return Rows.ToList().IndexOf(row);
                }
            }
            public double MaxCoef { get { return Rows.Max(x => x.Coef); } }
            public double MaxWidth { get { return Rows.Max(x => x.Width); } }
            public double Height { get { return Rows.Sum(x => x.Height); } }
            public readonly double AvSize;
            public RowManager(DXWrapLayout panel, double avSize) {
                this.Panel = panel;
                this.AvSize = avSize;
                this.Rows = new List<Row>();
                AddNewRow();
            }
            public void AddNewRow() {
                Rows.Add(new Row(this));
            }
            /// <summary>
            /// True when the last child of row-1 fits in front of row with one more spacing,
            /// strictly below AvSize; row must be at least 1.
            /// </summary>
            public bool CanMoveChildToRow(int row) {
                Row prevRow = Rows[row - 1];
                Row next = Rows[row];
                Microsoft.Maui.Controls.VisualElement child = prevRow.Children.Last();
                return Panel.GetDesiredSize(child, true).Width + next.ItemSpacing + next.Width < AvSize;
            }
            public void MoveChildToRow(int row) {
                Row prevRow = Rows[row - 1];
                Row next = Rows[row];
                Microsoft.Maui.Controls.VisualElement child = prevRow.Remove();
                next.Add(child, 0);
            }
            /// <summary>
            /// The constructor already adds an empty row, so it is cleared before the rows are
            /// rebuilt; Add recomputes each row's width from the same child elements.
            /// </summary>
            public RowManager Clone() {
                RowManager res = new RowManager(Panel, AvSize);
                res.Rows.Clear();
                foreach(Row row in Rows) {
                    res.AddNewRow();
                    foreach(Microsoft.Maui.Controls.VisualElement child in row.Children) {
                        res.Last.Add(child);
                    }
                }
                return res;
            }
        }
        /// <summary>
        /// One line of children with a running sum of their desired widths in WidthCore, updated by
        /// Add and Remove.
        /// </summary>
        class Row {
            readonly RowManager Owner;
            public readonly IList<Microsoft.Maui.Controls.VisualElement> Children;
            public Microsoft.Maui.Controls.VisualElement this[int index] { get { return Children.ToList()[index]; } }
            public int Count { get { return Children.Count; } }
            double WidthCore { get; set; }
            public double ItemSpacing { get { return Owner.Panel.ItemSpacing; } }
            /// <summary>
            /// Spacing counts only between children: three 40-wide children with spacing 10 give
            /// 140.
            /// </summary>
            public double Width { get { return WidthCore + (Count - 1) * ItemSpacing; } }
            public double Height { get { return Children.Max(x => Owner.Panel.GetDesiredSize(x, true).Height); } }
            /// <summary>
            /// Free width per child, floored at 0; the Flex pass tries to lower the largest value
            /// among all rows.
            /// </summary>
            public double Coef { get { return Math.Max(0, (Owner.AvSize - Width) / Count); } }
            public Row(RowManager owner) {
                this.Owner = owner;
                this.Children = new List<Microsoft.Maui.Controls.VisualElement>();
                this.WidthCore = 0;
            }
            public void Add(Microsoft.Maui.Controls.VisualElement child, int? position = null) {
                if(position == null) {
                    ((List<Microsoft.Maui.Controls.VisualElement>)Children).Add(child);
                }
                else {
                    ((List<Microsoft.Maui.Controls.VisualElement>)Children).Insert(position.Value, child);
                }
                WidthCore += Owner.Panel.GetDesiredSize(child, true).Width;
            }
            public Microsoft.Maui.Controls.VisualElement Remove() {
                Microsoft.Maui.Controls.VisualElement res = ((List<Microsoft.Maui.Controls.VisualElement>)Children).Last();
                ((List<Microsoft.Maui.Controls.VisualElement>)Children).Remove(res);
                WidthCore -= Owner.Panel.GetDesiredSize(res, true).Width;
                return res;
            }
        }
        /// <summary>
        /// Builds the rows for width avSize: NoWrap puts every visible child in one row, otherwise
        /// a greedy pass fills rows in order, and Flex then rebalances.
        /// </summary>
        RowManager Split(double avSize, LayoutItemWrap wrap) {
            RowManager rm = new RowManager(this, avSize);
            if(wrap == LayoutItemWrap.NoWrap) {
                foreach(var child in Children.Where(x => x.IsVisible)) {
                    rm.Last.Add(child);
                }
                return rm;
            }
            foreach(Microsoft.Maui.Controls.VisualElement child in Children.Where(x => x.IsVisible)) {
                // A new row starts when the child would push the current row past avSize, but the
                // first child of a row is always added even when wider.
                if(rm.Last.Width + rm.Last.ItemSpacing + GetDesiredSize(child, true).Width > avSize && rm.Last.Count > 0) {
                    rm.AddNewRow();
                }
                rm.Last.Add(child);
            }
            // A single row has nothing to balance.
            if(wrap == LayoutItemWrap.Regular || rm.Rows.Count == 1) {
                return rm;
            }
            // prevIteration keeps the best split seen, judged by the smallest maximum Coef.
            var prevIteration = rm.Clone();
            // With avSize 100, spacing 0 and four 30-wide children, the greedy rows are [30,30,30]
            // (Coef 3.3) and [30] (Coef 70); moving one child gives [30,30],[30,30] with MaxCoef
            // 20, which is saved; the next move leaves Coef 70 on row 0, so the loop stops and the
            // saved split is returned.
            while(true) {
                int row = rm.RowWithMaxCoef;
                // Row 0 has no row above it to take a child from.
                if(row == 0) break;
                if(!rm.CanMoveChildToRow(row)) break;
                rm.MoveChildToRow(row);
                if(rm.MaxCoef < prevIteration.MaxCoef) {
                    prevIteration = rm.Clone();
                }
            }
            return prevIteration;
        }
    }
}
