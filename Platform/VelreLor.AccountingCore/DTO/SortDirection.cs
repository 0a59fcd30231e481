namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The direction a list is sorted in; each direction has a short and a long name.
    /// </summary>
    public enum SortDirection
    {
        /// <summary>Ascending.</summary>
        Ascending = 0,

        /// <summary>Ascending (short name).</summary>
        ASC = Ascending,

        /// <summary>Descending.</summary>
        Descending = 1,

        /// <summary>Descending (short name).</summary>
        DESC = Descending
    }
}
