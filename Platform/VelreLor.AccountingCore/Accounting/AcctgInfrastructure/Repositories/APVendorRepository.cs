using System;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Reads the vendors of the accounts payable master file. The repositories over the company's
    /// data files are not part of this build yet, so a read is refused.
    /// </summary>
    public class APVendorRepository : IAPVendorRepository
    {
        /// <summary>
        /// The vendor with the given code, or null when there is none.
        /// </summary>
        public APVendor Get(string vendor)
        {
            throw new NotSupportedException("The accounts payable vendors cannot be read in this build (" + vendor + ").");
        }
    }
}
