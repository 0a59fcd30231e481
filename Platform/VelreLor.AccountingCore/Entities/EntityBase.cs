using System;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Base of a data file record: the record's primary key.
    /// </summary>
    /// <typeparam name="TKey">The key class of the record.</typeparam>
    public abstract class EntityBase<TKey> : IEntityBase<TKey>
    {
        private TKey _primaryKey;

        /// <summary>
        /// Gets or sets the primary key of the record. A record given no key has the key of its own members
        /// of the key's names (a field report made with its index has the key of that index).
        /// </summary>
        public TKey PrimaryKey
        {
            get
            {
                if (_primaryKey == null && typeof(TKey).IsClass && typeof(TKey).GetConstructor(Type.EmptyTypes) != null)
                {
                    _primaryKey = KeyOfMembers();
                }

                return _primaryKey;
            }

            set
            {
                _primaryKey = value;
            }
        }

        private TKey KeyOfMembers()
        {
            PropertyInfo[] keyMembers = typeof(TKey).GetProperties().Where(p => p.CanWrite).ToArray();
            PropertyInfo[] members = keyMembers.Select(k => GetType().GetProperty(k.Name, k.PropertyType)).ToArray();
            if (keyMembers.Length == 0 || members.Any(m => m == null))
            {
                return default(TKey);
            }

            var key = (TKey)Activator.CreateInstance(typeof(TKey));
            for (int i = 0; i < keyMembers.Length; i++)
            {
                keyMembers[i].SetValue(key, members[i].GetValue(this, null), null);
            }

            return key;
        }
    }
}
