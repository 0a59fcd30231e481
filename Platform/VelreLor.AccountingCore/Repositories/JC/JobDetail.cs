using VelreLor.Accounting.Domain;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The JC settings of one job (JCM_MASTER_JOB).
    /// </summary>
    public class JobDetail : IJobDetail
    {
        /// <inheritdoc/>
        public BillingLevels BillingLevel { get; set; }

        /// <inheritdoc/>
        public short BillingMethod { get; set; }

        /// <inheritdoc/>
        public short CostAccountGroup { get; set; }

        /// <inheritdoc/>
        public string Job { get; set; }

        /// <inheritdoc/>
        public short Status { get; set; }
    }
}
