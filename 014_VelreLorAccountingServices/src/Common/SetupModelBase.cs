namespace VelreLor.AccountingServices.Common
{
    /// <summary>
    /// Base of the models of setup records (accounts, prefixes...), which also carry links and
    /// notes.
    /// </summary>
    public abstract class SetupModelBase<TKey> : ModelBase<TKey>
    {
        /// <summary>Links attached to the record.</summary>
        public string Links
        {
            get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        }

        /// <summary>Notes of the record.</summary>
        public string Notes
        {
            get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        }
    }
}
