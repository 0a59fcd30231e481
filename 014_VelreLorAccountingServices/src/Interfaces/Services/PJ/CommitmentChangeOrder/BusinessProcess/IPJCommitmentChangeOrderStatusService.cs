namespace VelreLor.AccountingServices.Interfaces.Services.PJ.CommitmentChangeOrder.BusinessProcess
{
    /// <summary>
    /// Provides methods to get Job security info for a Commitment Change Order.
    /// </summary>
    public interface IPJCommitmentChangeOrderStatusService
    {
        /// <summary>
        /// Determines if a commitment change order is ready only for current user based on job levels.
        /// </summary>
        /// <param name="ccoIndex">The commitment change order index object to verify. Required.</param>
        /// <returns>
        /// True if commitment change order is read only for this user; False otherwise.
        /// </returns>
        bool IsReadOnlyForCurrentUser(double ccoIndex);
    }
}
