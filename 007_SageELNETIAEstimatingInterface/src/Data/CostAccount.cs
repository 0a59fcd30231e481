namespace Sage.ELNETIA.EstimatingInterface.Data
{
    /// <summary>
    /// The cost account group of a job: which of the standard's A, B or C accounts its cost codes and categories take.
    /// </summary>
    public enum CostAccount
    {
        /// <summary>The A accounts (group 1).</summary>
        GroupA,

        /// <summary>The B accounts (group 2).</summary>
        GroupB,

        /// <summary>The C accounts (group 3).</summary>
        GroupC,
    }
}
