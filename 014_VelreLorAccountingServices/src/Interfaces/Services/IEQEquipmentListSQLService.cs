using System.Collections.Generic;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// EQ Equipment Service
    /// </summary>
    public interface IEQEquipmentListSQLService
    {
        /// <summary>
        /// Get Equipment List for List View.
        /// </summary>
        /// <returns>Equipment List</returns>
        IEnumerable<EQM_MASTER__EQUIPMENT_FORLIST> GetList();
    }
}
