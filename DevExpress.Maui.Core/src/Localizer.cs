/*
 * Holds one global, settable string loader used to look up localized strings by key; the loader
 * reports whether the key was found.
 */
namespace DevExpress.Maui.Core {
    using System.Resources;
    using System.Linq.Expressions;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Xaml;
    using Microsoft.Maui.Graphics;
    public static class Localizer {
        public interface IStringLoader {
            bool TryGetString(string key, out string value);
        }
        public static IStringLoader StringLoader { get; set; }
    }
}
