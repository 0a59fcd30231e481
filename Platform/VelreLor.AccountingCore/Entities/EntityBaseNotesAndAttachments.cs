namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Base of a record that carries notes (field report observations).
    /// </summary>
    /// <typeparam name="TKey">The key class of the record.</typeparam>
    public abstract class EntityBaseNotesAndAttachments<TKey> : EntityBase<TKey>
    {
        /// <summary>Gets or sets the notes of the record.</summary>
        public string Notes { get; set; }

        /// <summary>The record's attachments (links to files).</summary>
        public System.Collections.ArrayList Links { get; set; } = new System.Collections.ArrayList();
    }
}
