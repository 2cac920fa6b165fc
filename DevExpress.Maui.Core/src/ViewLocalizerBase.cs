/*
 * Base for XAML markup extensions that turn an enum value into display text. Derived types fill a
 * static table with AddString; because the class is generic, each enum type gets its own table.
 * Each entry stores a lookup key of the form EnumTypeName.Value and a default text. ProvideValue
 * resolves Id by first asking the global Localizer.StringLoader with that key. It falls back to
 * the default text when no loader is set or the loader misses.
 */
namespace DevExpress.Maui.Core {
    using System;
    using System.Collections.Generic;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Xaml;
    public abstract class ViewLocalizerBase<TEnum> : IMarkupExtension<string> where TEnum : struct {
        static string EnumValueToKey(TEnum key) {
            // For an enum Status with value Ready, this yields "Status.Ready", the key passed to
            // the string loader.
            return $"{typeof(TEnum).Name}.{key}";
        }
        protected static void AddString(TEnum key, string value) {
            var stringKey = EnumValueToKey(key);
            // Dictionary.Add throws if the same enum value is registered twice.
            Strings.Add(key, new Info() { StringKey = stringKey, Value = value });
        }
        protected static bool TryGetString(TEnum key, out string value) {
            // An Id never registered through AddString throws, rather than returning false.
            if (!Strings.TryGetValue(key, out var res))
                throw new InvalidOperationException();
            if (Localizer.StringLoader != null && Localizer.StringLoader.TryGetString(res.StringKey, out value))
                return true;
            value = res.Value;
            return true;
        }
        public TEnum Id { get; set; }
        string IMarkupExtension<string>.ProvideValue(IServiceProvider serviceProvider) {
            // The result is ignored because TryGetString either returns true or throws.
            TryGetString(Id, out string value);
            return value;
        }
        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) {
            return ((IMarkupExtension<string>)this).ProvideValue(serviceProvider);
        }
        static readonly Dictionary<TEnum, Info> Strings = new Dictionary<TEnum, Info>();
        class Info {
            public string StringKey { get; set; }
            public string Value { get; set; }
        }
    }
}
