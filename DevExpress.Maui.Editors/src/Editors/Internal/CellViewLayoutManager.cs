/*
 * Lays out a form-item cell with an optional image on the left and an optional arrow on the right.
 * Between them sit up to three stacked rows: a title row (text label plus inline content at its
 * right), a detail row and a content row, with a separator view across the bottom. Measure takes
 * padding, separator, image and arrow off the constraints, measures the middle views in what
 * remains, then sums row heights and vertical indents. ArrangeChildren repeats the same visibility
 * tests and uses the DesiredSize values left by Measure. It places separator, image and arrow
 * first, then fills each row right to left and shifts the rows to follow the image's vertical
 * alignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Primitives;
using LayoutAlignment = Microsoft.Maui.Primitives.LayoutAlignment;
using Image = Microsoft.Maui.Controls.Image;

namespace DevExpress.Maui.Editors.Internal {
    class CellViewLayoutManager : LayoutManager {
        internal CellViewLayoutManager(FormItemLayout layout) : base(layout) {
        }
        FormItemLayout CellViewLayout => (FormItemLayout)Layout;
        IView ImageContent => CellViewLayout.ImageContent;
        IView TextLabel => CellViewLayout.TextLabel;
        IView DetailLabel => CellViewLayout.DetailLabel;
        IView ArrowImage => CellViewLayout.ArrowContent;
        IView Content => CellViewLayout.Content;
        IView BottomLineView => CellViewLayout.Separator;
        IView InlineContent => CellViewLayout.InlineContent;
        /// <summary>
        /// An Image counts as visible only when it also has a Source; any other view only needs to
        /// be visible.
        /// </summary>
        bool IsImageVisible => ImageContent?.Visibility == Visibility.Visible && (CellViewLayout.ImageContent is Image ? ((Image)CellViewLayout.ImageContent).Source != null : CellViewLayout.ImageContent is not Image);
        /// <summary>
        /// Text and detail labels with null or empty text are treated as hidden, so they take no
        /// row and no indent.
        /// </summary>
        bool IsTextVisible => TextLabel?.Visibility == Visibility.Visible && !string.IsNullOrEmpty(CellViewLayout.TextLabel?.Text);
        bool IsDetailVisible => DetailLabel?.Visibility == Visibility.Visible && !string.IsNullOrEmpty(CellViewLayout.DetailLabel?.Text);
        bool IsInlineContentVisible => InlineContent?.Visibility == Visibility.Visible;
        bool IsArrowVisible => ArrowImage?.Visibility == Visibility.Visible;
        bool IsArrowAlignToText => CellViewLayout.ArrowAlignToText;
        bool IsImageAlignToText => CellViewLayout.ImageAlignToText;
        /// <summary>
        /// When either side item is aligned to text, ArrangeChildren computes the center of the
        /// first row for it.
        /// </summary>
        bool AlignSideItemsToText => IsImageAlignToText || IsArrowAlignToText;

        public override Size Measure(double widthConstraint, double heightConstraint) {
            // The separator height and vertical padding are taken off first, so every other child
            // is measured against the height that remains.
            var separatorSize = (SizeRequest)(BottomLineView?.Measure(widthConstraint, heightConstraint) ?? default);
            var heightLeft = heightConstraint - separatorSize.Request.Height - CellViewLayout.Padding.VerticalThickness;

            // The image is measured against the full width; its width, the horizontal padding and
            // one indent are then removed from what the middle column may use.
            var imageSize = IsImageVisible ? (SizeRequest)ImageContent.Measure(widthConstraint, heightLeft) : default;
            var widthLeft = widthConstraint - imageSize.Request.Width - CellViewLayout.Padding.HorizontalThickness;
            if(IsImageVisible) widthLeft -= CellViewLayout.HorizontalIndent;
            var arrowSize = new SizeRequest();
            if(ArrowImage?.Visibility == Visibility.Visible) {
                arrowSize = (SizeRequest)ArrowImage.Measure(widthLeft, heightLeft);
                widthLeft -= arrowSize.Request.Width;
                widthLeft -= CellViewLayout.HorizontalIndent;
            }

            // Inline content shares the title row with the text label, so the label only gets the
            // width left after the inline content and one indent.
            var inlineContentSize = IsInlineContentVisible ? (SizeRequest)InlineContent.Measure(widthLeft, heightLeft) : default;
            var textAvailableWidth = Math.Max(0, widthLeft - inlineContentSize.Request.Width);
            if(IsInlineContentVisible)
                textAvailableWidth -= CellViewLayout.HorizontalIndent;
            var labelSize = IsTextVisible ? (SizeRequest)TextLabel.Measure(textAvailableWidth, heightLeft) : default;
            var detailSize = IsDetailVisible ? (SizeRequest)DetailLabel.Measure(widthLeft, heightLeft) : default;
            var contentSize = (SizeRequest?)Content?.Measure(widthLeft, heightLeft) ?? default;
            // Content that measures zero in either dimension is dropped, as if hidden.
            if(!IsContentVisible(contentSize.Request)) contentSize = default;

            // The middle column is as wide as its widest row, and the title row's width is label
            // plus inline content.
            var widthInRowRequest = Math.Max(Math.Max(labelSize.Request.Width + inlineContentSize.Request.Width, detailSize.Request.Width), contentSize.Request.Width);
            // With text and inline content both visible, the title row is the taller of the two
            // after the Math.Max below, e.g. label 20 and inline 30 give 30.
            var heightInTopRowRequest = IsTextVisible ? labelSize.Request.Height : inlineContentSize.Request.Height;
            var heightInBottomRowRequest = 0d;

            var customInlineContentHeightRequest = IsInlineContentVisible ? inlineContentSize.Request.Height : 0d;
            double totalHeightRowRequest;
            // The first present of title, detail or content sets totalHeightRowRequest and the
            // rows below add their heights. The arrow's height only counts when the title row
            // stands alone, e.g. title 20 and arrow 24 with no detail or content give 24.
            if(IsTextVisible || IsInlineContentVisible) {
                totalHeightRowRequest = Math.Max(heightInTopRowRequest, customInlineContentHeightRequest);
                heightInBottomRowRequest += detailSize.Request.Height + contentSize.Request.Height;
                if(heightInBottomRowRequest == 0)
                    totalHeightRowRequest = Math.Max(totalHeightRowRequest, arrowSize.Request.Height);
            } else if(IsDetailVisible) {
                totalHeightRowRequest = detailSize.Request.Height;
                heightInBottomRowRequest += contentSize.Request.Height;
            } else {
                totalHeightRowRequest = contentSize.Request.Height;
            }

            // Title to detail uses VerticalIndent less TextDetailOverlap, and content gets a full
            // VerticalIndent when any row sits above it; these match the TopVerticalIndent values
            // set in ArrangeChildren.
            var indentsHeight = 0d;
            if((IsTextVisible || IsInlineContentVisible)) {
                if(IsDetailVisible) indentsHeight += CellViewLayout.VerticalIndent - CellViewLayout.TextDetailOverlap;
            }
            if((IsTextVisible || IsInlineContentVisible || IsDetailVisible)) {
                if(IsContentVisible(contentSize.Request)) indentsHeight += CellViewLayout.VerticalIndent;
            }
            var heightInRow = totalHeightRowRequest + heightInBottomRowRequest + indentsHeight;
            if(IsImageVisible) {
                // A start-aligned image that is aligned to text is centered on the title row, so
                // its upper half may rise above it. Example: title 20, detail, content and indents
                // 38, image 40: the threshold 20 + 2*38 = 96 is not exceeded, so height = 10 + 38
                // + max(20, 10) = 68, the image's upper half plus everything below the title's
                // center. An image taller than the threshold sets the height alone.
                if(ImageContent.VerticalLayoutAlignment == LayoutAlignment.Start && IsImageAlignToText) {
                    var imageGreatBecauseOfTextCenter = totalHeightRowRequest + 2 * (heightInBottomRowRequest + indentsHeight);
                    if(imageSize.Request.Height > imageGreatBecauseOfTextCenter) {
                        heightInRow = imageSize.Request.Height;
                    } else {
                        heightInRow = totalHeightRowRequest / 2 + heightInBottomRowRequest + indentsHeight
                            + Math.Max(imageSize.Request.Height / 2, totalHeightRowRequest / 2);
                    }
                } else {
                    heightInRow = Math.Max(heightInRow, imageSize.Request.Height);
                }
            }
            // One HorizontalIndent goes between each pair of counted columns: image, middle
            // column, inline content and arrow.
            var horizontalElementCount = GetHorizontalElementCount();
            var result = new Size(
                imageSize.Request.Width
                + widthInRowRequest
                + arrowSize.Request.Width
                + (horizontalElementCount - 1) * CellViewLayout.HorizontalIndent,
                heightInRow + separatorSize.Request.Height
            );
            result.Width += Layout.Padding.HorizontalThickness;
            result.Height += Layout.Padding.VerticalThickness;

            // The summed size, padding included, is reconciled with the constraint and the
            // layout's explicit, minimum and maximum sizes.
            result.Width = ResolveConstraints(widthConstraint, Layout.Width, result.Width, Layout.MinimumWidth, Layout.MaximumWidth);
            result.Height = ResolveConstraints(heightConstraint, Layout.Height, result.Height, Layout.MinimumHeight, Layout.MaximumHeight);
            return result;
        }

        public override Size ArrangeChildren(Rect bounds) {
            double availableLeft = bounds.X + Layout.Padding.Left, availableTop = bounds.Y + Layout.Padding.Top;
            double width = bounds.Width - Layout.Padding.HorizontalThickness;
            var availableBounds = new Rect(availableLeft, availableTop, width, bounds.Height - Layout.Padding.VerticalThickness);

            // The separator spans the full bounds width, ignoring horizontal padding, sits on the
            // bottom edge, and its height is removed from the space left for the other children.
            if(BottomLineView != null) {
                double separatorLeft = bounds.X;
                double separatorTop = bounds.Bottom - BottomLineView.DesiredSize.Height;
                Rect separatorBounds = new Rect(separatorLeft, separatorTop, bounds.Width, BottomLineView.DesiredSize.Height);
                BottomLineView.Arrange(separatorBounds);
                availableBounds = new Rect(availableBounds.X, availableBounds.Y, availableBounds.Width, availableBounds.Height - separatorBounds.Height);
            }

            // Slots 0, 1 and 2 hold the title, detail and content rows, and a null slot is a
            // hidden row. fillRow is the first present row; it gives the center for side items and
            // the top of the block shifted for image alignment.
            var rows = new RowInfo[3];
            RowInfo fillRow = null;
            if(IsTextVisible || IsInlineContentVisible) {
                rows[0] = new RowInfo();
                if(fillRow == null)
                    fillRow = rows[0];
                if(IsTextVisible) rows[0].Add(TextLabel);
                if(IsInlineContentVisible) rows[0].Add(InlineContent);
            }
            if(IsDetailVisible) {
                rows[1] = new RowInfo(DetailLabel);
                if(fillRow == null)
                    fillRow = rows[1];
                if(rows[0] != null)
                    rows[1].TopVerticalIndent = CellViewLayout.VerticalIndent - CellViewLayout.TextDetailOverlap;
            }
            if(IsContentVisible(Content?.DesiredSize ?? Size.Zero)) {
                rows[2] = new RowInfo(Content);
                if(fillRow == null)
                    fillRow = rows[2];
                if(rows[0] != null || rows[1] != null)
                    rows[2].TopVerticalIndent = CellViewLayout.VerticalIndent;
            }

            // A rowCenter of 0 means no text alignment, and the checks below use it as that
            // signal.
            double heightInRowRequest = fillRow?.DesiredHeight ?? 0, rowCenter = AlignSideItemsToText ? availableBounds.Y + heightInRowRequest / 2 : 0;
            var height = 0d;
            Rect imageBounds;
            if(IsImageVisible) {
                var left1 = availableBounds.X;
                // Example: a title row 20 high gives rowCenter Y + 10, and a 40-high image would
                // start at Y - 10. The image is clamped to the padding top and the 10-unit
                // overflow is stored in height, which moves the rows and rowCenter down by 10 so
                // the image stays centered on the title.
                var top1 = rowCenter != 0 && ImageContent.VerticalLayoutAlignment == LayoutAlignment.Start && IsImageAlignToText
                    ? rowCenter - ImageContent.DesiredSize.Height / 2
                    : availableBounds.Y;
                if(top1 < bounds.Y + Layout.Padding.Top) {
                    height = bounds.Y + Layout.Padding.Top - top1;
                    top1 = bounds.Y + Layout.Padding.Top;
                    rowCenter += height;
                }
                // The image gets its desired width but the whole available height.
                imageBounds = new Rect(left1, top1, ImageContent.DesiredSize.Width, availableBounds.Height);
                ImageContent.Arrange(imageBounds);
            }
            else {
                imageBounds = new Rect(availableBounds.X, availableBounds.Y, 0, 0);
            }
            Rect arrowBounds;
            if(IsArrowVisible) {
                var left = availableBounds.Right - ArrowImage.DesiredSize.Width;
                // Unlike the image, the arrow centers on its height without vertical margin and is
                // not clamped to the top padding.
                var top = rowCenter != 0 && ArrowImage.VerticalLayoutAlignment == LayoutAlignment.Start && IsArrowAlignToText
                    ? rowCenter - (ArrowImage.DesiredSize.Height - ArrowImage.Margin.VerticalThickness) / 2
                    : availableBounds.Y;
                arrowBounds = new Rect(left, top, ArrowImage.DesiredSize.Width, availableBounds.Height);
                ArrowImage.Arrange(arrowBounds);
            }
            else {
                arrowBounds = new Rect(availableBounds.Right, availableBounds.Y, 0, 0);
            }
            var yTop = availableBounds.Y + height;
            RowInfo lastRow = null;
            for(int i = 0; i < rows.Length; i++) {
                RowInfo row = rows[i];
                if(row == null)
                    continue;
                lastRow = row;
                // x starts as the width left between image and arrow, with one indent removed for
                // each of them; right is the edge the row fills from.
                var x = availableBounds.Width - arrowBounds.Width;
                var right = availableBounds.Right - arrowBounds.Width;
                if(arrowBounds.Width > 0) {
                    right -= CellViewLayout.HorizontalIndent;
                    x -= CellViewLayout.HorizontalIndent;
                }
                if(imageBounds.Width > 0)
                    x -= imageBounds.Width + CellViewLayout.HorizontalIndent;

                var y = yTop + row.TopVerticalIndent;

                // Views are placed from last to first, right to left. Every view but the first
                // gets its desired width and an indent before it, and view 0 takes the width that
                // remains, e.g. in the title row the inline content sits at the right edge and the
                // label fills the rest. Each view gets the row's DesiredHeight.
                for(int j = row.Views.Count - 1; j > -1; j--) {
                    var view = row.Views[j];
                    var offsetX = j == 0 ? 0 : CellViewLayout.HorizontalIndent;
                    var w = j == 0 ? x : view.DesiredSize.Width;
                    var left = right = right - w;
                    var top = y;
                    x -= w + offsetX;
                    var h = row.DesiredHeight;
                    var viewBounds = new Rect(left, top, w, h);
                    row.ViewsBounds[j] = viewBounds; 
                    // yTop advances to the row's bottom, so the next row's TopVerticalIndent is
                    // counted from here.
                    yTop = Math.Max(yTop, viewBounds.Bottom);
                    right -= offsetX;
                }
                var first = row.ViewsBounds[0];
                var last = row.ViewsBounds[row.ViewsBounds.Count - 1];
                row.Bounds = new Rect(first.X, first.Y, last.Right - first.X, last.Bottom - first.Y);
            }

            var oneRowAlignHeight = 0d;
            // With a center- or end-aligned image, the block of rows from fillRow's top to the
            // last row's bottom moves down by half or all of the height the image's full-height
            // bounds leave beyond it.
            if(IsImageVisible && (ImageContent.VerticalLayoutAlignment == LayoutAlignment.Center)) {
                var height1 = (lastRow?.Bounds.Bottom ?? 0d) - (fillRow?.Bounds.Top ?? 0d);
                if(height1 < imageBounds.Height)
                    oneRowAlignHeight = (imageBounds.Height - height1) / 2;
            }
            else if(IsImageVisible && (ImageContent.VerticalLayoutAlignment == LayoutAlignment.End)) {
                var height1 = (lastRow?.Bounds.Bottom ?? 0d) - (fillRow?.Bounds.Top ?? 0d);
                if(height1 < imageBounds.Height)
                    oneRowAlignHeight = imageBounds.Height - height1;
            }
            for(var i = 0; i < rows.Length; i++) {
                var row = rows[i];
                if(row == null)
                    continue;
                row.ShiftY(oneRowAlignHeight);
                row.Arrange();
            }
            // Hidden inline content and content are arranged into an empty rectangle so they take
            // no area in the cell.
            if(!IsInlineContentVisible && InlineContent != null)
                InlineContent.Arrange(Rect.Zero);
            if(!IsContentVisible(Content?.DesiredSize ?? Size.Zero) && Content != null)
                Content?.Arrange(Rect.Zero);
            return bounds.Size;
        }
        /// <summary>
        /// Needs positive width and height, so content that collapses counts as hidden even when
        /// its Visibility is Visible.
        /// </summary>
        bool IsContentVisible(Size contentSize) => Content?.Visibility == Visibility.Visible && contentSize.Height > 0 && contentSize.Width > 0;
        int GetHorizontalElementCount() {
            var horizontalElementCount = 0;
            if(IsImageVisible) ++horizontalElementCount;
            // The middle column counts once for text, detail or content, while inline content and
            // arrow count by Visibility alone.
            if(IsTextVisible || IsDetailVisible || Content?.Visibility == Visibility.Visible) ++horizontalElementCount;
            if(InlineContent?.Visibility == Visibility.Visible) ++horizontalElementCount;
            if(ArrowImage?.Visibility == Visibility.Visible) ++horizontalElementCount;
            return horizontalElementCount;
        }
        /// <summary>
        /// Keeps a row's views and their computed bounds in two parallel lists that Add keeps the
        /// same length, so index i in ViewsBounds belongs to view i.
        /// </summary>
        class RowInfo {
            /// <summary>
            /// -1 marks DesiredHeight as not yet computed, and the first read caches it, so all
            /// views must be added before that read. Every row built in ArrangeChildren gets at
            /// least one view, which Max needs.
            /// </summary>
            double height = -1;
            public List<Rect> ViewsBounds { get; } = new List<Rect>();
            List<IView> InnerViews { get; } = new List<IView>();
            public RowInfo() {
            }
            public RowInfo(IView view) {
                Add(view);
            }

            public IReadOnlyList<IView> Views => InnerViews;
            public double DesiredHeight {
                get {
                    if(height == -1) {
                        height = 0;
                        height = Views.Max(v => v.DesiredSize.Height);
                    }
                    return height;
                }
            }
            public double TopVerticalIndent { get; set; }
            public Rect Bounds { get; set; }

            public void Add(IView view) {
                InnerViews.Add(view);
                ViewsBounds.Add(new Rect());
            }
            public void Arrange() {
                for(int i = 0; i < ViewsBounds.Count; i++)
                    Views[i].Arrange(ViewsBounds[i]);
            }
            /// <summary>
            /// Moves only the stored bounds; the views move when Arrange runs afterwards.
            /// </summary>
            public void ShiftY(double delta) {
                if(delta == 0)
                    return;
                for(int i = 0; i < ViewsBounds.Count; i++)
                    ViewsBounds[i] = ViewsBounds[i].Offset(0, delta);
            }
        }
    }
}
