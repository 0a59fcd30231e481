namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The general record of a tax group.
    /// </summary>
    public interface ITXMMasterTaxGroupGeneral
    {
        /// <summary>The total percent of the group's taxes.</summary>
        double Total_Group_Percent { get; }
    }
}
