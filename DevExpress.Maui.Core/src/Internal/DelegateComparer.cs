/*
 * Adapts a Func comparison delegate to IComparer<T>; Compare forwards both arguments to it and
 * returns its result unchanged.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.Maui.Core.Internal {
    public class DelegateComparer<T> : IComparer<T> {
        readonly Func<T, T, int> compare;

        public DelegateComparer(Func<T, T, int> compare) {
            this.compare = compare;
        }

        public int Compare(T x, T y) {
            return compare(x, y);
        }
    }
}
