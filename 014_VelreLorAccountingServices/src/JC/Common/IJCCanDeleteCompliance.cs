namespace VelreLor.AccountingServices.JC.Common
{
    /// <summary>
    /// Compliance checks made before a job, vendor or commitment is deleted or changed.
    /// </summary>
    public interface IJCCanDeleteCompliance
    {
        bool CanChangeVendorOnCommitment(string commitment);
        bool CanDeleteCommitment(string commitment);
        bool CanDeleteJob(string job);
        bool CanDeleteVendor(string vendor);

        /// <summary>
        /// Deletes all secondary vendors associated with the given commitment.
        /// </summary>
        /// <param name="commitment">The commitment to delete associated secondary vendors.</param>
        void DeleteSecondaryVendorsForCommitment(string commitment);

        /// <summary>
        /// Gives the message that explains why the last check said no.
        /// </summary>
        string GetCanDeleteMessage();
    }
}
