/*
 * Small list utilities: element-by-element identity comparison and a first-match search.
 */
using System;
using System.Collections.Generic;
namespace DevExpress.Maui.Core.Internal {
    public static class ListHelper {
        /// <summary>
        /// Two nulls compare equal, while one null does not. Elements are compared by reference
        /// after casting to object, not with Equals.
        /// </summary>
        public static bool AreEqual<T>(IList<T> list1, IList<T> list2) {
            if(list1 == null || list2 == null)
                return list1 == list2;
            if(list1.Count != list2.Count)
                return false;
            for(int i = 0; i < list1.Count; i++) {
                if((object)list1[i] != (object)list2[i])
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the first match in index order, or default(T) when nothing matches.
        /// </summary>
        public static T Find<T>(IList<T> list, Predicate<T> match) {
            if(match == null)
                throw new ArgumentNullException("match");
            for(int i = 0; i < list.Count; i++) {
                if(match(list[i]))
                    return list[i];
            }
            return default(T);
        }
    }
}
