/*
 * Builds and caches one platform view per data object from a DataTemplate, resolving nested
 * selectors, and maps each platform view back to its MAUI element. New content is created with
 * platform layout turned off, bound to the data object and added as a logical child of the parent,
 * then converted by the subclass's GetNativeView. Callers turn layout back on through EnableView
 * or EnableViews. Dispose disposes every cached platform view and clears both maps.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Editors.Internal {
    abstract class TemplatedViewProviderBase<TPlatformView> : IDisposable where TPlatformView : IDisposable {
        readonly Element parent;
        readonly DataTemplate template;
        /// <summary>
        /// Maps a platform view back to the MAUI element it was made from.
        /// </summary>
        readonly Dictionary<TPlatformView, VisualElement> templateToNativeCache = new Dictionary<TPlatformView, VisualElement>();
        /// <summary>
        /// Maps a data object, or the null substitute, to its platform view.
        /// </summary>
        readonly Dictionary<object, TPlatformView> templateCache = new Dictionary<object, TPlatformView>();
        protected TemplatedViewProviderBase(Element parent, DataTemplate template, bool isContent) {
            this.IsContent = isContent;
            this.template = template;
            this.parent = parent;
        }
        protected abstract TPlatformView GetNativeView(VisualElement view);
        protected bool IsContent { get; }
        VisualElement CreateContent(object dataObject) {
            object cellSource = GetDataTemplate(template, dataObject).CreateContent();
            // A ViewCell is unwrapped to its View. Any other content is cast to VisualElement.
            var content = cellSource is ViewCell viewCell ? viewCell.View : (VisualElement)cellSource;
            // Layout stays off for the whole subtree until EnableView turns it back on.
            ToggleLayout(content, false);
            content.BindingContext = dataObject;
            parent.AddLogicalChild(content);
            return content;
        }
        /// <summary>
        /// Dictionary keys cannot be null, so every null data object shares this substitute key.
        /// </summary>
        static object nullKeySubstitute = typeof(object);
        TPlatformView GetOrCreateView(object dataObject) {
            object cacheKey = dataObject ?? nullKeySubstitute;
            TPlatformView view;
            // Requests for the same data object return the same cached platform view.
            if(templateCache.TryGetValue(cacheKey, out view))
                return view;
            VisualElement content = CreateContent(dataObject);
            TPlatformView templatedView = GetNativeView(content);
            templateCache[cacheKey] = templatedView;
            templateToNativeCache[templatedView] = content;
            return templatedView;
        }
        public TPlatformView RequestView(object bindingContext) {
            return GetOrCreateView(bindingContext);
        }
        public void EnableViews(IList<TPlatformView> views) {
            foreach(TPlatformView view in views)
                EnableView(view);
        }
        public void EnableView(TPlatformView view) {
            VisualElement xamarinView;
            if(templateToNativeCache.TryGetValue(view, out xamarinView))
                ToggleLayout(xamarinView, true);
        }
        public VisualElement GetXamarinViewByNative(TPlatformView nativeView) {
            VisualElement result;
            templateToNativeCache.TryGetValue(nativeView, out result);
            return result;
        }
        DataTemplate GetDataTemplate(DataTemplate selector, object item) {
            var templateSelector = selector as DataTemplateSelector;
            if(templateSelector == null)
                return selector;
            // Recurses so that a selector returning another selector is resolved down to a plain
            // template.
            return GetDataTemplate(
                templateSelector.SelectTemplate(item, parent),
                item
            );
        }
        /// <summary>
        /// Sets both platform flags on the element and on each visual descendant.
        /// </summary>
        void ToggleLayout(VisualElement element, bool value) {
            element.IsPlatformStateConsistent = value;
            element.IsPlatformEnabled = value;
            var visualChildren = element as IVisualTreeElement;
            if(visualChildren != null) {
                foreach(VisualElement child in visualChildren.GetVisualChildren())
                    ToggleLayout(child, value);
            }
        }
        public void Dispose() {
            // Disposes each platform view once, then empties both maps.
            foreach(TPlatformView view in templateCache.Values) {
                view.Dispose();
            }
            templateCache.Clear();
            templateToNativeCache.Clear();
        }
    }
}
