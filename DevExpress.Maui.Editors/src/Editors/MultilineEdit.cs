/*
 * A multi-line text editor built on TextEditBase that adds bindable settings for autofill content
 * type and minimum and maximum line counts. Its constructor changes the inherited return key type,
 * and its ActualAppearance getter exposes the appearance object that CreateActualAppearance
 * builds.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class MultilineEdit : TextEditBase {
        public static readonly BindableProperty AutofillContentTypeProperty = BindingUtils.Instance.CreateBindableProperty<MultilineEdit, AutofillContentType>(
            nameof(AutofillContentType), Editors.AutofillContentType.None);

        public static readonly BindableProperty MinLineCountProperty = BindingUtils.Instance.CreateBindableProperty<MultilineEdit, int>(
            nameof(MinLineCount), defaultValue: 1);

        /// <summary>
        /// MinLineCount defaults to 1 and this defaults to int.MaxValue; neither property declares
        /// a callback here that keeps the minimum at or below the maximum.
        /// </summary>
        public static readonly BindableProperty MaxLineCountProperty = BindingUtils.Instance.CreateBindableProperty<MultilineEdit, int>(
            nameof(MaxLineCount), defaultValue: int.MaxValue);

        internal static void Init() { }

        public MultilineEdit() {
            // Stores ReturnType.Default for the inherited ReturnType property through the
            // renderer-side setter rather than a plain SetValue call.
            MauiReflection.Element.SetValueFromRenderer(this, ReturnTypeProperty, ReturnType.Default);
        }

        public AutofillContentType AutofillContentType {
            get { return (AutofillContentType)GetValue(AutofillContentTypeProperty); }
            set { SetValue(AutofillContentTypeProperty, value); }
        }

        public int MinLineCount {
            get { return (int)GetValue(MinLineCountProperty); }
            set { SetValue(MinLineCountProperty, value); }
        }

        public int MaxLineCount {
            get { return (int)GetValue(MaxLineCountProperty); }
            set { SetValue(MaxLineCountProperty, value); }
        }

        /// <summary>
        /// The cast only holds while the base appearance comes from CreateActualAppearance below;
        /// an override returning another type would make this getter throw InvalidCastException.
        /// </summary>
        public MultilineEditActualAppearance ActualAppearance { get { return (MultilineEditActualAppearance)base.ActualAppearance; } }

        protected override EditBaseActualAppearance CreateActualAppearance() {
            return new MultilineEditActualAppearance(this);
        }
    }
}
