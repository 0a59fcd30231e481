using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Counts the payroll time observations of a field report (table PJF_FIELDREPORTS_PAYROLL_TIME).
    /// </summary>
    public class PJFRPayrollTimeCountRepository : ObservationCountRepository, IPJFRPayrollTimeCountRepository
    {
        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRPayrollTimeCountRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, "PJF_FIELDREPORTS_PAYROLL_TIME", "PRFRID")
        {
        }
    }
}
