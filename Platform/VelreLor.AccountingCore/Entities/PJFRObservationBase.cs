namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// A field report observation together with the field report it belongs to.
    /// </summary>
    /// <typeparam name="TEntity">The observation record.</typeparam>
    /// <typeparam name="TKey">The key class of the observation record.</typeparam>
    public abstract class PJFRObservationBase<TEntity, TKey>
        where TEntity : EntityBaseNotesAndAttachments<TKey>
    {
        /// <summary>Gets or sets the observation record.</summary>
        public TEntity Entity { get; set; }

        /// <summary>Gets or sets the field report the observation belongs to.</summary>
        public PJFRFieldReportParentContext FieldReportParentContext { get; set; }
    }
}
