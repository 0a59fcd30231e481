/*
 * Compares two sequences as multisets: order is ignored, but each element must occur the same
 * number of times, and nulls are counted separately because Dictionary keys cannot be null. Equals
 * handles nulls, identity and a cheap size check, then HaveMismatchedElement builds a count table
 * for each side with GetElementCounts and compares the tables. GetHashCode sorts before hashing,
 * so the same elements in a different order hash alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.LicenseAdmin.ViewModels
{
    public class MultiCollectionComparer<T> : IEqualityComparer<IEnumerable<T>>
    {
        public bool Equals(IEnumerable<T> first, IEnumerable<T> second)
        {
            if (first == null)
                return second == null;

            if (second == null)
                return false;

            if (ReferenceEquals(first, second))
                return true;

            var firstCollection = first as ICollection<T>;
            var secondCollection = second as ICollection<T>;

            // Sizes are compared only when both sides expose a Count; other sequences go straight
            // to the full count comparison.
            if (firstCollection != null && secondCollection != null)
            {
                if (firstCollection.Count != secondCollection.Count)
                    return false;

                if (firstCollection.Count == 0)
                    return true;
            }

            return !HaveMismatchedElement(first, second);
        }

        private static bool HaveMismatchedElement(IEnumerable<T> first, IEnumerable<T> second)
        {
            int firstNullCount;
            int secondNullCount;

            var firstElementCounts = GetElementCounts(first, out firstNullCount);
            var secondElementCounts = GetElementCounts(second, out secondNullCount);

            // Equal distinct-key totals, plus a matching count for every key of the first table,
            // mean the second table has no extra keys. Example: {a,b,a} and {a,a,b} both give a:2,
            // b:1 and match; {a,b} and {a,a} give two keys versus one and mismatch here.
            if (firstNullCount != secondNullCount || firstElementCounts.Count != secondElementCounts.Count)
                return true;

            foreach (var kvp in firstElementCounts)
            {
                var firstElementCount = kvp.Value;
                var secondElementCount = 0;
                secondElementCounts.TryGetValue(kvp.Key, out secondElementCount);

                if (firstElementCount != secondElementCount)
                    return true;
            }

            return false;
        }

        private static Dictionary<T, int> GetElementCounts(IEnumerable<T> enumerable, out int nullCount)
        {
            var dictionary = new Dictionary<T, int>();
            nullCount = 0;

            foreach (var element in enumerable)
            {
                if (element == null)
                {
                    nullCount++;
                }
                else
                {
                    var elementCount = 0;
                    dictionary.TryGetValue(element, out elementCount);
                    elementCount++;
                    dictionary[element] = elementCount;
                }
            }

            return dictionary;
        }

        public int GetHashCode(IEnumerable<T> enumerable)
        {
            int hash = 17;
            foreach (T val in enumerable.OrderBy(x => x))
            {
                hash = hash * 23 + (val == null ? 42 : val.GetHashCode());
            }
            return hash;
        }
    }
}
