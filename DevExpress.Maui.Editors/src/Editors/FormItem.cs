/*
 * A form row control that can hold main content and inline content, each given as an object or as
 * a DataTemplate. The bindable properties for both come from two connector types, which this class
 * adds to the base class's connector list. Tap and arrow settings reach the base class through
 * virtual property overrides. The appearance object is created here and read back as the derived
 * appearance type.
 */
using System.Collections.Generic;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors.Helpers;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Editors.Internal;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// In XAML, a child element placed directly inside a FormItem is assigned to Content.
    /// </summary>
    [ContentProperty("Content")]
    public class FormItem : FormItemBase, FormItemBase.ContentTemplateConnector.IContentElement, FormItemBase.InlineContentTemplateConnector.IInlineContentElement {
        /// <summary>
        /// These fields reuse the connectors' own property objects, so the connector and this class
        /// set and read the same values.
        /// </summary>
        public static readonly BindableProperty ContentProperty = ContentTemplateConnector.ContentProperty;
        public static readonly BindableProperty ContentTemplateProperty = ContentTemplateConnector.ContentTemplateProperty;
        public static readonly BindableProperty InlineContentProperty = InlineContentTemplateConnector.InlineContentProperty;
        public static readonly BindableProperty InlineContentTemplateProperty = InlineContentTemplateConnector.InlineContentTemplateProperty;
        /// <summary>
        /// AllowTap is a nullable bool with no default given, so it can stay null; ShowArrow
        /// defaults to false.
        /// </summary>
        public static readonly BindableProperty AllowTapProperty = BindingUtils.Instance.CreateBindableProperty<FormItem, bool?>("AllowTap");
        public static readonly BindableProperty ShowArrowProperty = BindingUtils.Instance.CreateBindableProperty<FormItem, bool>("ShowArrow", false);
        public static readonly BindableProperty InlineContentTextColorProperty = BindingUtils.Instance.CreateBindableProperty<FormItem, Color>("InlineContentTextColor");

        internal static void Init() { }

        /// <summary>
        /// This cast holds because CreateActualAppearance below always returns a
        /// FormItemActualAppearance.
        /// </summary>
        public FormItemActualAppearance ActualAppearance => (FormItemActualAppearance)base.ActualAppearance;
        public object Content {
            get => GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }
        public DataTemplate ContentTemplate {
            get => (DataTemplate)GetValue(ContentTemplateProperty);
            set => SetValue(ContentTemplateProperty, value);
        }
        public object InlineContent {
            get => GetValue(InlineContentProperty);
            set => SetValue(InlineContentProperty, value);
        }
        public DataTemplate InlineContentTemplate {
            get => (DataTemplate)GetValue(InlineContentTemplateProperty);
            set => SetValue(InlineContentTemplateProperty, value);
        }
        public Color InlineContentTextColor {
            get => (Color)GetValue(InlineContentTextColorProperty);
            set => SetValue(InlineContentTextColorProperty, value);
        }

        /// <summary>
        /// The base class reads tap and arrow settings through these overrides, so it uses this
        /// class's registered properties.
        /// </summary>
        protected override BindableProperty AllowTapVirtualProperty => AllowTapProperty;
        protected override BindableProperty ShowArrowVirtualProperty => ShowArrowProperty;

        protected override FormItemBaseActualAppearance CreateActualAppearance() {
            return new FormItemActualAppearance(this);
        }
        /// <summary>
        /// The base connectors go in first, then the content connector, then the inline content
        /// connector.
        /// </summary>
        protected override void CreateConnectors(IList<IFormItemConnector> connectors) {
            base.CreateConnectors(connectors);
            connectors.Add(new ContentTemplateConnector(this));
            connectors.Add(new InlineContentTemplateConnector(this));
        }
    }
}
