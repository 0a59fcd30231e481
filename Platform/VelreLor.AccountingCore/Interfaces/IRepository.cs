namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Reads and writes the records of one table by their primary key.
    /// </summary>
    public interface IRepository<TEntity, TEntityKey>
    {
        /// <summary>The record with the key, or null when there is none.</summary>
        TEntity Get(TEntityKey key);

        /// <summary>Adds the record.</summary>
        void Add(TEntity entity);

        /// <summary>Writes the changed record back.</summary>
        void Update(TEntity entity);

        /// <summary>Removes the record with the key.</summary>
        void Remove(TEntityKey key);
    }
}
