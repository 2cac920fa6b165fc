/*
 * Resolves a content object and a template into a DXContentBundle and reports each new bundle
 * through ActualContentChanged. ContentTemplate takes priority over ContentTemplateSelector, which
 * is asked for a template using the current Content and the parent element. Nothing is resolved
 * until ForceLoad runs, either by a direct call or when the parent's own parent is about to
 * change. Separately, the parent's BindingContext is handed on to bindable content unless that
 * content's context was set some other way.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Core.Internal {
    public class DXContentBundleConnector {
        /// <summary>
        /// Sentinel stored in ContentBindingContext to mean the content's binding context is owned
        /// elsewhere and must no longer follow the parent. A private object instance cannot collide
        /// with any real binding context.
        /// </summary>
        readonly static object StopUpdateBindingContext = new object();
        object content;
        DataTemplate contentTemplate;
        DataTemplateSelector contentTemplateSelector;
        DXContentBundle actualContent;
        DataTemplate actualTemplate;
        bool isLoaded;

        public Element Parent { get; private set; }
        public object Content {
            get { return content; }
            set { SetPropertyHelper.Set(ref content, value, OnContentChanged); }
        }
        public DataTemplate ContentTemplate {
            get { return contentTemplate; }
            set { SetPropertyHelper.Set(ref contentTemplate, value, OnContentTemplateChanged); }
        }
        public DataTemplateSelector ContentTemplateSelector {
            get { return contentTemplateSelector; }
            set { SetPropertyHelper.Set(ref contentTemplateSelector, value, OnContentTemplateSelectorChanged); }
        }
        public DXContentBundle ActualContent {
            get { return actualContent; }
            private set { SetPropertyHelper.Set(ref actualContent, value, OnActualContentChanged); }
        }
        public event EventHandler<ValueChangedEventArgs<DXContentBundle>> ActualContentChanged;
        DataTemplate ActualTemplate {
            get { return actualTemplate; }
            set { SetPropertyHelper.Set(ref actualTemplate, value, OnActualTemplateChanged); }
        }
        /// <summary>
        /// Remembers the binding context this connector last pushed into Content, so a later
        /// mismatch shows that someone else has changed it.
        /// </summary>
        object ContentBindingContext { get; set; }

        public DXContentBundleConnector(Element parent) {
            Parent = parent;
            // Loading is deferred to the first parent change, so template selection runs once the
            // element is being placed in a tree rather than on every early property set.
            Parent.ParentChanging += (s, e) => ForceLoad();
            Parent.BindingContextChanged += (s, e) => OnBindingContextChanged();
        }

        /// <summary>
        /// Runs once; later calls return immediately, and later property changes update the bundle
        /// directly.
        /// </summary>
        public void ForceLoad() {
            if(isLoaded)
                return;
            isLoaded = true;
            UpdateActualTemplateAndContentBundle();
        }

        void OnBindingContextChanged() {
            UpdateContentBindingContext(false);
        }
        /// <summary>
        /// Old content loses the binding context only if it still holds the one this connector gave
        /// it, so a context set by other code is left alone.
        /// </summary>
        void OnContentChanged(object ov, object nv) {
            var ovb = ov as BindableObject;
            if(ovb != null && ovb.BindingContext == ContentBindingContext) {
                ovb.BindingContext = null;
                ContentBindingContext = null;
            }
            UpdateContentBindingContext(true);
            UpdateActualTemplateAndContentBundle();
        }
        void OnContentTemplateChanged() {
            // Rejects a selector passed as ContentTemplate, because the selector type derives from
            // DataTemplate and would otherwise be used as a fixed template.
            if(ContentTemplate is DataTemplateSelector)
                throw new NotSupportedException("You are using an instance of DataTemplateSelector to set the ContentTemplate property. Use ContentTemplateSelector property instead to set a template selector.");
            UpdateActualTemplate();
        }
        void OnContentTemplateSelectorChanged() {
            UpdateActualTemplate();
        }
        void OnActualTemplateChanged() {
            UpdateContentBundle();
        }
        void OnActualContentChanged(DXContentBundle ov, DXContentBundle nv) {
            ActualContentChanged?.Invoke(this, new ValueChangedEventArgs<DXContentBundle>(ov, nv));
        }

        /// <summary>
        /// On init the parent's context is pushed only if the content has none set locally. On
        /// later parent changes it is pushed only while the content still holds the value pushed
        /// last time. Any mismatch, or content that is not bindable, stores the sentinel, which
        /// stops further propagation.
        /// </summary>
        void UpdateContentBindingContext(bool init) {
            var cb = Content as BindableObject;
            if(cb == null) {
                ContentBindingContext = StopUpdateBindingContext;
                return;
            }
            if(init) {
                if(!cb.IsSet(BindableObject.BindingContextProperty)) {
                    cb.BindingContext = Parent.BindingContext;
                    ContentBindingContext = Parent.BindingContext;
                } else
                    ContentBindingContext = StopUpdateBindingContext;
            } else {
                if(cb.BindingContext == ContentBindingContext) {
                    cb.BindingContext = Parent.BindingContext;
                    ContentBindingContext = Parent.BindingContext;
                } else
                    ContentBindingContext = StopUpdateBindingContext;
            }
        }
        /// <summary>
        /// If the template changed, OnActualTemplateChanged has already rebuilt the bundle. Only an
        /// unchanged template needs an explicit rebuild here, so the bundle is built exactly once
        /// per call.
        /// </summary>
        void UpdateActualTemplateAndContentBundle() {
            if(!UpdateActualTemplate())
                UpdateContentBundle();
        }
        bool UpdateActualTemplate() {
            if(!isLoaded)
                return false;
            // Returns whether the resolved template differs from the current one. Before loading
            // it returns false and changes nothing.
            return SetActualContentTemplate(
                ContentTemplate != null ? ContentTemplate :
                ContentTemplateSelector != null ? ContentTemplateSelector.SelectTemplate(Content, Parent) :
                null
            );
        }
        void UpdateContentBundle() {
            if(!isLoaded)
                return;
            ActualContent = new DXContentBundle(Content, ActualTemplate);
        }
        /// <summary>
        /// Writes the backing field directly so the caller receives the changed-or-not result that
        /// drives UpdateActualTemplateAndContentBundle.
        /// </summary>
        bool SetActualContentTemplate(DataTemplate value) {
            return SetPropertyHelper.Set(ref actualTemplate, value, OnActualTemplateChanged);
        }
    }
    /// <summary>
    /// Immutable pair of content and template, compared by value.
    /// </summary>
    public readonly record struct DXContentBundle(object Content, DataTemplate Template);
}
