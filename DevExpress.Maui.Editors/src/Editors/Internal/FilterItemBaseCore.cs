/*
 * Presents either a content object or a view built from a content template, and falls back to a
 * Label showing the content's text. Content and template are kept in PropertyWithDeferredValue
 * wrappers. While deferred mode is on, assignments are only stored. When visibility or handler
 * changes turn deferred mode off, the pending values are committed and their callbacks rebuild
 * ContentView. ContentView gets the content as its binding context, or the item's BindingContext
 * when there is no separate content. The nested layout manager places every visible child in the
 * same padded rectangle and sizes the item to the largest child.
 */
using System;
using System.Collections;
using System.Linq;
using System.ComponentModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using ILayout = Microsoft.Maui.ILayout;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Editors.Internal;

[ContentProperty("")]
public abstract class FilterItemBaseCore : Layout, IPaddingElement {
    /// <summary>
    /// Starts true, matching the wrappers' initial state, so nothing is built until a measure,
    /// visibility change or handler change switches deferred mode off.
    /// </summary>
    bool IsDeferredModeOn { get; set; } = true;
    View view;
    DataTemplate actualDataTemplate;

    protected FilterItemBaseCore() {
        DisableLayout = true;
        DeferredContent = new PropertyWithDeferredValue<object>(OnContentChanged);
        DeferredContentTemplate = new PropertyWithDeferredValue<DataTemplate>(OnContentTemplateChanged);
        PropertyChanged += OnPropertyChanged;
    }

    internal object ContentInternal {
        get { return DeferredContent.Value; }
        set { DeferredContent.Value = value; }
    }
    internal DataTemplate ContentTemplateInternal {
        get { return DeferredContentTemplate.Value; }
        set { DeferredContentTemplate.Value = value; }
    }
    internal Label DefaultLabel { get; private set; }
    /// <summary>
    /// Returns BindingContext when no content is set or when the content is the view itself. A View
    /// passed as content therefore gets the item's binding context, not itself.
    /// </summary>
    internal virtual object ActualContent {
        get {
            if(ContentInternal == null || ContentInternal == ContentView)
                return BindingContext;
            return ContentInternal;
        }
    }
    PropertyWithDeferredValue<object> DeferredContent { get; }
    PropertyWithDeferredValue<DataTemplate> DeferredContentTemplate { get; }
    /// <summary>
    /// Holds a single content child: the old view is removed, the new one gets its binding context,
    /// and only then is it added to Children.
    /// </summary>
    View ContentView { get => view; set {
            if(view == value)
                return;

            if(view != null)
                Children.Remove(view);

            view = value;

            UpdateChildrenContext();

            if(view != null)
                Children.Add(view);
        }
    }

    /// <summary>
    /// A rebuild through UpdateContentView happens only when the resolved template changes by
    /// reference, so re-selecting the same template keeps the existing view.
    /// </summary>
    DataTemplate ActualContentTemplate {
        get { return actualDataTemplate; }
        set {
            if(actualDataTemplate == value)
                return;
            actualDataTemplate = value;
            UpdateContentView();
        }
    }
    internal virtual Thickness GetDefaultPadding() {
        return Thickness.Zero;
    }
    protected override ILayoutManager CreateLayoutManager() {
        return new DXContentPresenterLayoutManager(this);
    }
    /// <summary>
    /// Every measure re-derives deferred mode from IsVisible, so content assigned while hidden is
    /// committed on the first measure after the item becomes visible.
    /// </summary>
    protected override Size MeasureOverride(double widthConstraint, double heightConstraint) {
        UpdateDeferredMode(!IsVisible);
        return base.MeasureOverride(widthConstraint, heightConstraint);
    }
    protected override void OnHandlerChanged() {
        base.OnHandlerChanged();
        UpdateDeferredMode(Handler == null);
    }
    /// <summary>
    /// Ignored while deferred. Otherwise a template is re-selected against the new data, because
    /// ActualContent may be the binding context, and the content view's binding context is
    /// refreshed.
    /// </summary>
    protected override void OnBindingContextChanged() {
        base.OnBindingContextChanged();
        if(IsDeferredModeOn)
            return;
        if(ContentTemplateInternal != null)
            UpdateActualDataTemplate();
        UpdateChildrenContext();
    }
    protected virtual void UpdateDefaultLabelAppearance() { }



    void OnContentTemplateChanged() {
        UpdateActualDataTemplate();
    }
    /// <summary>
    /// With a template set, the template is re-selected and a changed result rebuilds the view.
    /// Without one, the content itself becomes the view or the label text.
    /// </summary>
    void OnContentChanged() {
        if(ContentTemplateInternal != null)
            UpdateActualDataTemplate();
        else
            UpdateContentView();
        UpdateChildrenContext();
    }
    void UpdateChildrenContext() {
        if(ContentView == null) return;
        ContentView.BindingContext = ActualContent;
    }
    void UpdateActualDataTemplate() {
        ActualContentTemplate = ContentTemplateInternal.SelectTemplate(ActualContent, this);
    }
    /// <summary>
    /// With no resolved template, the content is used directly if it is a View, and ContentView
    /// becomes null otherwise. With a template, a new view is created from it. The default label is
    /// created once, only when the content is not a View and no template is set. After that it is
    /// visible only while ContentView is null; for example, content 42 with no template yields a
    /// label reading "42".
    /// </summary>
    void UpdateContentView() {
        ContentView = ((object)ActualContentTemplate == null ? ContentInternal : ActualContentTemplate?.CreateContent()) as View;

        if(DefaultLabel == null) {
            if(ContentInternal != null && ContentInternal is View) return;
            if(ContentTemplateInternal != null) return;

            DefaultLabel = new Label() { VerticalOptions = LayoutOptions.Center };
            UpdateDefaultLabelText();
            UpdateDefaultLabelAppearance();
            Children.Add(DefaultLabel);
            return;
        }
        bool isVisible = ContentView == null;
        DefaultLabel.IsVisible = isVisible;
        UpdateDefaultLabelText();
    }
    void UpdateDefaultLabelText() {
        // A hidden label has its text cleared to null rather than keeping stale text.
        DefaultLabel.Text = DefaultLabel.IsVisible ? ContentInternal?.ToString() : null;
    }
    void OnPropertyChanged(object sender, PropertyChangedEventArgs e) {
        if(e.PropertyName == nameof(IsVisible))
            UpdateDeferredMode(!IsVisible);
    }
    /// <summary>
    /// Pushes the mode into both wrappers. Turning it off commits each pending value, and each
    /// commit can run its change callback.
    /// </summary>
    void UpdateDeferredMode(bool isDeferredModeOn) {
        IsDeferredModeOn = isDeferredModeOn;
        DeferredContent.IsDeferredModeOn = isDeferredModeOn;
        DeferredContentTemplate.IsDeferredModeOn = isDeferredModeOn;
    }

    #region IPaddingElement
    static Thickness defaultPadding = new Thickness(-1);
    /// <summary>
    /// The padding default comes from GetDefaultPadding, which is zero unless a subclass overrides
    /// it.
    /// </summary>
    Thickness IPaddingElement.PaddingDefaultValueCreator() {
        return GetDefaultPadding();
    }
    #endregion
    #region DXContentPresenterLayoutManager
    public class DXContentPresenterLayoutManager : LayoutManager {
        public DXContentPresenterLayoutManager(ILayout layout) : base(layout) { }
        /// <summary>
        /// Children with Collapsed visibility are skipped in both measure and arrange.
        /// </summary>
        IEnumerable VisibleChildren {
            get {
                return Layout.Where(x => x.Visibility != Microsoft.Maui.Visibility.Collapsed).ToList();
            }
        }
        /// <summary>
        /// Each visible child is measured against the constraint minus padding. The largest width
        /// and the largest height are taken independently, clamped to the client area, and the
        /// padding is added back before ResolveConstraints applies explicit and min/max sizes. For
        /// example, padding 10 on every side and children of 150×30 and 80×50 give 150×50, or
        /// 170×70 with padding.
        /// </summary>
        public override Size Measure(double widthConstraint, double heightConstraint) {
            var padding = ((IPadding)Layout).Padding;

            var availableClientWidth = widthConstraint - padding.HorizontalThickness;
            var availableClientHeight = heightConstraint - padding.VerticalThickness;

            var maxChildDesiredWidth = 0.0;
            var maxChildDesiredHeight = 0.0;

            foreach(IView view in VisibleChildren) {
                var childSize = view.Measure(availableClientWidth, availableClientHeight);

                maxChildDesiredWidth = Math.Max(maxChildDesiredWidth, childSize.Width);
                maxChildDesiredHeight = Math.Max(maxChildDesiredHeight, childSize.Height);
            }

            var idealSize = Size.Zero;

            maxChildDesiredWidth = Math.Min(availableClientWidth, maxChildDesiredWidth);
            maxChildDesiredHeight = Math.Min(availableClientHeight, maxChildDesiredHeight);

            idealSize.Width = maxChildDesiredWidth + padding.HorizontalThickness;
            idealSize.Height = maxChildDesiredHeight + padding.VerticalThickness;

            idealSize.Width = ResolveConstraints(widthConstraint, Layout.Width, idealSize.Width, Layout.MinimumWidth, Layout.MaximumWidth);
            idealSize.Height = ResolveConstraints(heightConstraint, Layout.Height, idealSize.Height, Layout.MinimumHeight, Layout.MaximumHeight);

            return idealSize;
        }
        /// <summary>
        /// All visible children receive the same rectangle and overlap. The width and height clamp
        /// at zero when the padding exceeds the bounds.
        /// </summary>
        public override Size ArrangeChildren(Rect bounds) {
            var padding = ((IPadding)Layout).Padding;

            var left = bounds.X + padding.Left;
            var top = bounds.Y + padding.Top;
            var width = Math.Max(0, bounds.Width - padding.HorizontalThickness);
            var height = Math.Max(0, bounds.Height - padding.VerticalThickness);

            var children = VisibleChildren;

            var destination = new Rect(left, top, width, height);
            foreach(IView child in children)
                child.Arrange(destination);

            width += padding.Right;
            height += padding.Bottom;

            return new Size(width, height).AdjustForFill(bounds, (IView)Layout);
        }
    }
    #endregion


    /// <summary>
    /// Keeps a value in two slots. While deferred, reads and writes use DeferredValue and no
    /// callback runs. Otherwise writes go to CurrentValue and run the callback only on a change.
    /// </summary>
    internal class PropertyWithDeferredValue<T> where T : class {
        bool isDeferredModeOn = true;
        internal PropertyWithDeferredValue(Action onValueChanged) {
            OnValueChanged = onValueChanged;
        }
        internal T Value {
            get {
                if(IsDeferredModeOn)
                    return DeferredValue;
                return CurrentValue;
            }
            set {
                if(IsDeferredModeOn) {
                    DeferredValue = value;
                    return;
                }

                // For a class-constrained T, == is a reference comparison, so assigning an equal
                // but distinct object still counts as a change.
                if(CurrentValue == value)
                    return;

                CurrentValue = value;
                OnValueChanged();
            }
        }
        /// <summary>
        /// Turning deferred mode on copies CurrentValue into DeferredValue so reads stay the same.
        /// Turning it off commits DeferredValue, empties that slot, and runs the callback only if
        /// the value differs. For example, assigning A and then B while hidden commits only B, with
        /// one callback.
        /// </summary>
        internal bool IsDeferredModeOn {
            get { return isDeferredModeOn; }
            set {
                if(isDeferredModeOn == value)
                    return;
                isDeferredModeOn = value;
                if(isDeferredModeOn) {
                    DeferredValue = CurrentValue;
                    return;
                }
                if(CurrentValue == DeferredValue) {
                    DeferredValue = null;
                    return;
                }

                CurrentValue = DeferredValue;
                DeferredValue = null;
                OnValueChanged();
            }
        }

        T CurrentValue { get; set; }
        T DeferredValue { get; set; }
        Action OnValueChanged { get; }
    }
}
