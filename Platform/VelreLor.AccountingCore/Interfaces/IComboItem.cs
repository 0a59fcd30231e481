namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// One choice of a combo list (e.g. the change request statuses), as the repositories return it.
    /// </summary>
    public interface IComboItem
    {
        /// <summary>The stored value of the choice.</summary>
        string ItemID { get; }
        /// <summary>The text shown for the choice.</summary>
        string ItemDesc { get; }
    }
}
