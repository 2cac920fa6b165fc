/*
 * Registers the bindable properties behind the slider track's appearance settings, one per
 * setting, through a single registrar created for this type in the static constructor. Each
 * property gets its name, a default value and OneWay as its default binding mode. The typed
 * wrappers in the other part of this partial class read and write these properties through
 * GetValue and SetValue.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using System;
namespace DevExpress.Maui.Editors {
    public partial class DXSliderTrackAppearance {
        public static readonly BindableProperty ThicknessProperty;
        public static readonly BindableProperty CornerRadiusProperty;
        public static readonly BindableProperty CapLengthProperty;
        public static readonly BindableProperty ActiveBackgroundColorProperty;
        public static readonly BindableProperty BackgroundColorProperty;
        public static readonly BindableProperty DisabledActiveBackgroundColorProperty;
        public static readonly BindableProperty DisabledBackgroundColorProperty;
        /// <summary>
        /// Runs once, before the type is first used, so every field is assigned before any wrapper
        /// reads it; readonly static fields can only be assigned here.
        /// </summary>
        static DXSliderTrackAppearance() {
            var registrator = new DevExpress.Maui.Core.Internal.BPRegistrar<DXSliderTrackAppearance>();
            ThicknessProperty = registrator.Create<Double>("Thickness", 16, null, null, null, BindingMode.OneWay);
            CornerRadiusProperty = registrator.Create<CornerRadius>("CornerRadius", new Microsoft.Maui.CornerRadius(8), null, null, null, BindingMode.OneWay);
            CapLengthProperty = registrator.Create<Double>("CapLength", 6, null, null, null, BindingMode.OneWay);
            // The four color settings default to null rather than to a concrete color, so an unset
            // color reads back as null.
            ActiveBackgroundColorProperty = registrator.Create<Microsoft.Maui.Graphics.Color>("ActiveBackgroundColor", null, null, null, null, BindingMode.OneWay);
            BackgroundColorProperty = registrator.Create<Microsoft.Maui.Graphics.Color>("BackgroundColor", null, null, null, null, BindingMode.OneWay);
            DisabledActiveBackgroundColorProperty = registrator.Create<Microsoft.Maui.Graphics.Color>("DisabledActiveBackgroundColor", null, null, null, null, BindingMode.OneWay);
            DisabledBackgroundColorProperty = registrator.Create<Microsoft.Maui.Graphics.Color>("DisabledBackgroundColor", null, null, null, null, BindingMode.OneWay);
        }
    }
}
