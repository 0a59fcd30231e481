using System.Collections.Generic;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// PR pay service
    /// </summary>
    public interface IPRPayIDSQLService
    {
        /// <summary>
        /// Gets a list of pay ids
        /// <para>Returns PRS_SYSTEM__PAY_Thin</para>
        /// </summary>
        IEnumerable<PRS_SYSTEM__PAY_Thin> GetList();

        /// <summary>
        /// Gets a list of pay ids without the element type of Vacation.
        /// <para>Returns PRS_SYSTEM__PAY_Thin</para>
        /// </summary>
        IEnumerable<PRS_SYSTEM__PAY_Thin> GetListForFieldReports();
    }
}
