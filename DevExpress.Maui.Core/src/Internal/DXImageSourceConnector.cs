/*
 * Keeps a private copy of a user-supplied ImageSource of the same kind and mirrors the original's
 * properties into it, publishing the original and the copy together as ActualSource through
 * ActualSourceChanged. Setting Source moves the parent's binding context and a PropertyChanged
 * subscription from the old source to the new one, then builds a fresh copy. Later property
 * changes on the original are copied into that same copy. Only stream, font, URI and file sources
 * are handled; other kinds throw NotSupportedException.
 */
using System;
using System.ComponentModel;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
    public class DXImageSourceConnector {
        public Element Parent {
            get;
            private set;
        }
        ImageSource source;
        public ImageSource Source {
            get { return source; }
            set { SetPropertyHelper.Set(ref source, value, OnSourceChanged); }
        }
        DXActualImageSource actualSource;
        public DXActualImageSource ActualSource {
            get { return actualSource; }
            private set { SetPropertyHelper.Set(ref actualSource, value, OnActualSourceChanged); }
        }
        public DXImageSourceConnector(Element parent) {
            Parent = parent;
            // Bindings on the source resolve against the parent's context, so that context is
            // forwarded whenever it changes.
            Parent.BindingContextChanged += (s, e) => OnBindingContextChanged();
        }
        void OnBindingContextChanged() {
            if(Source != null) {
                MauiReflection.BindableObject.SetInheritedBindingContext(Source, Parent.BindingContext);
            }
        }
        void OnSourceChanged(ImageSource ov, ImageSource nv) {
            if(ov != null) {
                // The old source is detached from the parent's context and from its change events,
                // so it no longer affects the copy.
                MauiReflection.BindableObject.SetInheritedBindingContext(ov, null);
                Unsubscribe(ov);
            }
            if(nv != null) {
                MauiReflection.BindableObject.SetInheritedBindingContext(nv, Parent.BindingContext);
                Subscribe(nv);
            }
            UpdateActualSource();
        }
        void Subscribe(ImageSource s) {
            // The handler is built by WeakSubscriber from delegates that take the connector as an
            // argument; the second delegate is how the subscriber detaches itself from the source
            // object. Only one handler is kept, matching the single current Source.
            sourceChangedHandler = WeakSubscriber.Create<DXImageSourceConnector, PropertyChangedEventArgs, PropertyChangedEventHandler>(this, 
                (x, a, e) => x.OnSourcePropertyChanged(),
                (x, o) => ((ImageSource)o).PropertyChanged -= x.Handler,
                x => x.OnEvent
            );
            s.PropertyChanged += sourceChangedHandler.Handler;
        }
        void Unsubscribe(ImageSource s) {
            if(sourceChangedHandler != null) {
                s.PropertyChanged -= sourceChangedHandler.Handler;
                sourceChangedHandler = null;
            }
        }
        void OnSourcePropertyChanged() {
            UpdateActualSourceProperties();
        }
        WeakSubscriber.ISubscriber<PropertyChangedEventHandler> sourceChangedHandler;
        void UpdateActualSource() {
            if(Source == null) {
                // A null source still yields an object with null members, so consumers can read
                // ActualSource.Source without checking ActualSource itself.
                ActualSource = new DXActualImageSource(null, null);
                return;
            }
            ImageSource v = CreateImageSource(Source);
            // Clearing the copy's BindingContext explicitly stops it from picking up an inherited
            // context; only the original is bound.
            v.BindingContext = null;
            ActualSource = new DXActualImageSource(Source, v);
        }
        void UpdateActualSourceProperties() {
            if(Source != null) {
                if(ActualSource.Source != null) {
                    CopyImageSource(Source, ActualSource.Source);
                }
            }
        }
        void OnActualSourceChanged(DXActualImageSource ov, DXActualImageSource nv) {
            // Properties are copied before the event is raised, so subscribers receive a copy that
            // already matches the original.
            UpdateActualSourceProperties();
            ActualSourceChanged?.Invoke(this, new ValueChangedEventArgs<DXActualImageSource>(ov, nv));
        }
        public event EventHandler<ValueChangedEventArgs<DXActualImageSource>> ActualSourceChanged;
        static ImageSource CreateImageSource(ImageSource imageSourceType) {
            ImageSource source = imageSourceType;
            // Only the kind matters here: a subclass of, for example, UriImageSource gets a plain
            // UriImageSource copy.
            if(source is StreamImageSource) {
                return new StreamImageSource();
            }
            if(source is FontImageSource) {
                return new FontImageSource();
            }
            if(source is UriImageSource) {
                return new UriImageSource();
            }
            if (source is FileImageSource)
            {
                return new FileImageSource();
            }
            throw new NotSupportedException($"ImageSource is not supported ({source.GetType()}).");
        }
        /// <summary>
        /// The destination casts rely on desct having been made by CreateImageSource from the same
        /// source, which UpdateActualSource ensures by recreating the copy whenever Source changes.
        /// </summary>
        static void CopyImageSource(ImageSource source, ImageSource desct) {
            if(source is StreamImageSource) {
                CopyStreamImageSource((StreamImageSource)source, (StreamImageSource)desct);
                return;
            }
            if(source is FontImageSource) {
                CopyFontImageSource((FontImageSource)source, (FontImageSource)desct);
                return;
            }
            if(source is UriImageSource) {
                CopyUriImageSource((UriImageSource)source, (UriImageSource)desct);
                return;
            }
            if (source is FileImageSource)
            {
                CopyUriImageSource((FileImageSource)source, (FileImageSource)desct);
                return;
            }
            throw new NotSupportedException($"ImageSource is not supported ({source.GetType()}).");
        }
        static void CopyStreamImageSource(StreamImageSource source, StreamImageSource desct) {
            // The copy shares the original's Stream delegate rather than reading the data.
            desct.Stream = source.Stream;
        }
        static void CopyFontImageSource(FontImageSource source, FontImageSource desct) {
            desct.Color = source.Color;
            desct.FontFamily = source.FontFamily;
            desct.Glyph = source.Glyph;
            desct.Size = source.Size;
            desct.FontAutoScalingEnabled = source.FontAutoScalingEnabled;
        }
        static void CopyUriImageSource(UriImageSource source, UriImageSource desct) {
            desct.Uri = source.Uri;
            desct.CacheValidity = source.CacheValidity;
            desct.CachingEnabled = source.CachingEnabled;
        }
        static void CopyUriImageSource(FileImageSource source, FileImageSource desct)
        {
            desct.File = source.File;
        }
    }
}
