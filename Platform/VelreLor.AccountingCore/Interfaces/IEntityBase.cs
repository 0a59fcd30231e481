namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A record of a data file with its primary key.
    /// </summary>
    public interface IEntityBase<TKey>
    {
        /// <summary>The primary key of the record.</summary>
        TKey PrimaryKey { get; }
    }
}
