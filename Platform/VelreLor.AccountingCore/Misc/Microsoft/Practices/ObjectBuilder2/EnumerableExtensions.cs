using System;
using System.Collections.Generic;

namespace Microsoft.Practices.ObjectBuilder2
{
    /// <summary>
    /// The ForEach extension that Unity 2/3 shipped in this namespace; Unity 5 has none.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs the action on every item of the sequence, in order.
        /// </summary>
        public static void ForEach<TItem>(this IEnumerable<TItem> sequence, Action<TItem> action)
        {
            foreach (TItem item in sequence)
            {
                action(item);
            }
        }
    }
}
