/*
 * Inserts spaces into PascalCase or camelCase text for display; null becomes empty text.
 */
using System.Text.RegularExpressions;
namespace DevExpress.Maui.Core.Internal {
    public static partial class SplitStringHelper {
        static Regex reg1 = MyRegex();
        static Regex reg2 = MyRegex1();
        public static string SplitPascalCaseString(string value) {
            if (value == null) {
                return string.Empty;
            }
            // The first pass splits lower-upper pairs, so "firstName" becomes "first Name". The
            // second pass splits a run of capitals from a following capitalized word, so "XMLFile"
            // becomes "XML File".
            value = reg1.Replace(value, "$1 $2");
            value = reg2.Replace(value, "$1 $2");
            return value;
        }

        [GeneratedRegex(@"(\p{Ll})(\p{Lu})")]
        private static partial Regex MyRegex();

        [GeneratedRegex(@"(\p{Lu}{2})(\p{Lu}\p{Ll}{2})")]
        private static partial Regex MyRegex1();
    }
}
