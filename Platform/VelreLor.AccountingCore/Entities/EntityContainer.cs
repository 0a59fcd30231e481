using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Gathers the records of one unit of work with the repository each is written through.
    /// </summary>
    public class EntityContainer
    {
        /// <summary>Gets the gathered records, in the order they were added.</summary>
        public List<Item> Entities { get; } = new List<Item>();

        /// <summary>Adds a record to be inserted through <paramref name="repository"/>.</summary>
        public void AddEntity(object entity, object repository)
        {
            Entities.Add(new Item(entity, repository, true));
        }

        /// <summary>Adds a record to be updated through <paramref name="repository"/>.</summary>
        public void UpdateEntity(object entity, object repository)
        {
            Entities.Add(new Item(entity, repository, false));
        }

        /// <summary>
        /// One record of the unit of work.
        /// </summary>
        public class Item
        {
            /// <summary>Creates an item.</summary>
            public Item(object entity, object repository, bool isNew)
            {
                Entity = entity;
                Repository = repository;
                IsNew = isNew;
            }

            /// <summary>Gets the record.</summary>
            public object Entity { get; }

            /// <summary>Gets the repository the record is written through.</summary>
            public object Repository { get; }

            /// <summary>Gets whether the record is inserted (true) or updated (false).</summary>
            public bool IsNew { get; }
        }
    }
}
