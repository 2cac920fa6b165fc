/*
 * Provides one-way value converters for bindings: a bool becomes one of two strings, a bool
 * becomes one of two image sources, or the value passes through unchanged. Each converter has a
 * XAML markup extension that builds it from the extension's properties. A static switch holds a
 * default cascade-update value, which only Tests_Init changes.
 */
using System;

namespace DevExpress.Maui.CollectionView.Internal {
    using System.Globalization;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Xaml;

    /// <summary>
    /// Returns null unless the value is a bool and the target type is exactly string. For example,
    /// a binding whose target type is object gets null.
    /// </summary>
    public class BoolToStringConverter : IValueConverter {
        public string TrueString { get; set; }
        public string FalseString { get; set; }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if(!(value is bool))
                return null;
            if(targetType != typeof(string))
                return null;
            bool val = (bool)value;
            // True gives TrueString and false gives FalseString. An unset string comes back as
            // null.
            return !val ? FalseString : TrueString;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            // Only one-way bindings are supported. A binding that converts back throws.
            throw new NotSupportedException();
        }
    }
    internal class BoolToStringConverterExtension : IMarkupExtension<BoolToStringConverter> {
        public string TrueString { get; set; }
        public string FalseString { get; set; }
        /// <summary>
        /// Each call builds a new converter holding the strings as they are at that moment. Later
        /// changes to the extension do not reach converters already made.
        /// </summary>
        public BoolToStringConverter ProvideValue(IServiceProvider serviceProvider) {
            return new BoolToStringConverter { TrueString = TrueString, FalseString = FalseString };
        }
        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) {
            return ProvideValue(serviceProvider);
        }
    }

    /// <summary>
    /// Unlike the string converter, this one does not check targetType. Any bool yields a source.
    /// </summary>
    public class BoolToImageSourceConverter : IValueConverter {
        public ImageSource FalseSource { get; set; }
        public ImageSource TrueSource { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if(!(value is bool))
                return null;
            var val = (bool)value;
            return val ? TrueSource : FalseSource;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
    internal class BoolToImageSourceConverterExtension : IMarkupExtension<BoolToImageSourceConverter> {
        public ImageSource TrueSource { get; set; }
        public ImageSource FalseSource { get; set; }
        public BoolToImageSourceConverter ProvideValue(IServiceProvider serviceProvider) {
            return new BoolToImageSourceConverter { TrueSource = TrueSource, FalseSource = FalseSource };
        }
        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) {
            return ProvideValue(serviceProvider);
        }
    }

    /// <summary>
    /// Returns the value as is.
    /// </summary>
    public class TestConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            return value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
    internal class TestConverterExtension : IMarkupExtension<TestConverter> {
        public TestConverter ProvideValue(IServiceProvider serviceProvider) {
            return new TestConverter();
        }
        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) {
            return ProvideValue(serviceProvider);
        }
    }

    /// <summary>
    /// The value starts as true and is process-wide. Only Tests_Init changes it.
    /// </summary>
    public static class ZenbeDorInitializer {
        public static bool AllowCascadeUpdateDefaultValue { get; private set; } = true;
        public static void Tests_Init(bool allowCascadeUpdateDefaultValue) {
            AllowCascadeUpdateDefaultValue = allowCascadeUpdateDefaultValue;
        }
    }
}
