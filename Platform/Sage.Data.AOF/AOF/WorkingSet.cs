using System;
using System.Collections.Generic;

namespace Sage.AOF
{
    /// <summary>
    /// A set of named values handed between agents and to the data accessor (command parameters such as "@jobID").
    /// Names match ignoring case.
    /// </summary>
    public class WorkingSet
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Adds a value under a name (a value of the same name is replaced).</summary>
        public void AddValue(string name, object value)
        {
            _values[name] = value;
        }

        /// <summary>Sets the value of a name.</summary>
        public void SetValue(string name, object value)
        {
            _values[name] = value;
        }

        /// <summary>The value of a name (null when the set has none).</summary>
        public object GetValue(string name)
        {
            object value;
            return _values.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>Whether the set holds a value of that name.</summary>
        public bool Contains(string name)
        {
            return _values.ContainsKey(name);
        }

        /// <summary>Removes the value of a name.</summary>
        public void RemoveValue(string name)
        {
            _values.Remove(name);
        }
    }
}
