/*
 * Defers computing a value until it is first read, then caches it.
 */
using System;
namespace DevExpress.Maui.Core.Internal {
    public class LazyValue<T> where T : class {
        T value;
        /// <summary>
        /// A separate flag is used instead of a null check, so a null from the loader is cached too
        /// and the loader runs at most once.
        /// </summary>
        bool loaded;
        Func<T> loader;
        public bool Loaded {
            get { return loaded; }
        }
        public LazyValue(Func<T> loader) {
            this.value = null;
            this.loaded = false;
            this.loader = loader;
        }
        public T Value {
            get {
                if(!loaded) {
                    value = loader();
                    loaded = true;
                }
                return value;
            }
        }
    }
}
