/*
 * Turns any non-generic sequence into a native NSMutableArray by wrapping each element with
 * CSObjectWrapper in order; a null input yields null rather than an empty array.
 */
using System.Collections;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.iOS.Internal;
using Foundation;

namespace DevExpress.Maui.DataForm.iOS.Internal {
    static class ArrayExtensions {
        public static NSArray ToNativeArray(this IEnumerable array) {
            if (array == null)
                return null;

            var result = new NSMutableArray();
            foreach (var item in array) {
                result.Add(CSObjectWrapper.Wrap(item));
            }
            return result;
        }
    }
}
