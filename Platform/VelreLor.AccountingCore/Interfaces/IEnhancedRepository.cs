namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository that can also tell whether a record exists.
    /// </summary>
    public interface IEnhancedRepository<TEntity, TEntityKey> : IRepository<TEntity, TEntityKey>
    {
        /// <summary>True when a record with the key exists.</summary>
        bool Exists(TEntityKey key);
    }
}
