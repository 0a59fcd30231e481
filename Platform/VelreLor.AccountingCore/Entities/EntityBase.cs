using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Base of a data file record: the record's primary key.
    /// </summary>
    /// <typeparam name="TKey">The key class of the record.</typeparam>
    public abstract class EntityBase<TKey> : IEntityBase<TKey>
    {
        /// <summary>Gets or sets the primary key of the record.</summary>
        public TKey PrimaryKey { get; set; }
    }
}
