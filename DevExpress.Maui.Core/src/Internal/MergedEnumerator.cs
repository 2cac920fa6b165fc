/*
 * Walks several enumerators one after another as a single sequence, in generic and non-generic
 * forms with the same logic. Null sources are dropped in the constructor, and the set of sources
 * is fixed from then on. Dispose disposes only the outer list enumerator, not the sources.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Maui.Core.Internal {
    internal class MergedEnumerator<T> : IEnumerator<T> {
        readonly IEnumerator<IEnumerator<T>> sourceEnumerator;
        public MergedEnumerator(params IEnumerator<T>[] args) {
            sourceEnumerator = args.Where(x => x != null).ToList().GetEnumerator();
        }
        /// <summary>
        /// Read only after MoveNext returned true; before that the outer Current is null.
        /// </summary>
        public T Current { get { return sourceEnumerator.Current.Current; } }
        public void Dispose() { sourceEnumerator.Dispose(); }
        object IEnumerator.Current { get { return Current; } }
        public bool MoveNext() {
            // The list enumerator's Current is null before the first source and after the last;
            // since nulls were filtered out, null here means not started yet or finished.
            if(sourceEnumerator.Current == null)
                sourceEnumerator.MoveNext();
            if(sourceEnumerator.Current == null)
                return false;
            // An exhausted source moves the walk to the next one and recurses, so empty sources
            // are skipped: for [a], [], [b] the calls yield a, then skip the empty source and
            // yield b, then return false.
            if(!sourceEnumerator.Current.MoveNext()) {
                sourceEnumerator.MoveNext();
                if(sourceEnumerator.Current == null)
                    return false;
            } else return true;
            return MoveNext();
        }
        /// <summary>
        /// Resets every source in turn, then rewinds the outer list so the next MoveNext starts
        /// from the first source.
        /// </summary>
        public void Reset() {
            sourceEnumerator.Reset();
            while(sourceEnumerator.MoveNext())
                sourceEnumerator.Current.Reset();
            sourceEnumerator.Reset();
        }
    }
    internal class MergedEnumerator : IEnumerator {
        readonly IEnumerator<IEnumerator> sourceEnumerator;
        public MergedEnumerator(params IEnumerator[] args) {
            sourceEnumerator = args.Where(x => x != null).ToList().GetEnumerator();
        }
        /// <summary>
        /// Unlike the generic Current, this returns null instead of throwing when no source is
        /// current.
        /// </summary>
        public object Current { get { return sourceEnumerator.Current?.Current; } }
        public void Dispose() { sourceEnumerator.Dispose(); }
        object IEnumerator.Current { get { return Current; } }
        public bool MoveNext() {
            if(sourceEnumerator.Current == null)
                sourceEnumerator.MoveNext();
            if(sourceEnumerator.Current == null)
                return false;
            if(!sourceEnumerator.Current.MoveNext()) {
                sourceEnumerator.MoveNext();
                if(sourceEnumerator.Current == null)
                    return false;
            } else return true;
            return MoveNext();
        }
        public void Reset() {
            sourceEnumerator.Reset();
            while(sourceEnumerator.MoveNext())
                sourceEnumerator.Current.Reset();
            sourceEnumerator.Reset();
        }
    }
}
