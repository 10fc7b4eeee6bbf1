using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Collections.Generic
{
    /// <summary>
    /// Being in this namespace makes the overload visible wherever System.Collections.Generic is
    /// imported.
    /// </summary>
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Returns a list characterized as being distinct according to a particular property
        /// </summary>
        /// <typeparam name="T">Type of the collection</typeparam>
        /// <param name="source"></param>
        /// <param name="uniqueCheckerMethod">Property that need to be a unique entity</param>
        /// <returns>Distinct list</returns>
        /// <example>tvMenuManager.Distinct(x => x.Parent.Id);</example>
        public static IEnumerable<T> Distinct<T>(this IEnumerable<T> source, Func<T, object> uniqueCheckerMethod)
        {
            // The first element for each key is kept. The key selector runs lazily, during
            // enumeration.
            return source.Distinct(new GenericComparer<T>(uniqueCheckerMethod));
        }

        private class GenericComparer<T> : IEqualityComparer<T>
        {
            private Func<T, object> _uniqueCheckerMethod;

            public GenericComparer(Func<T, object> uniqueCheckerMethod)
            {
                _uniqueCheckerMethod = uniqueCheckerMethod;
            }

            bool System.Collections.Generic.IEqualityComparer<T>.Equals(T x, T y)
            {
                // Two null keys count as equal. Reference keys without an Equals override compare
                // by identity.
                return object.Equals(_uniqueCheckerMethod(x), _uniqueCheckerMethod(y));
            }

            int System.Collections.Generic.IEqualityComparer<T>.GetHashCode(T obj)
            {
                object key = _uniqueCheckerMethod(obj);
                // A null key hashes to 0, which stays consistent with null keys being equal.
                return key == null ? 0 : key.GetHashCode();
            }
        }
    }
}
