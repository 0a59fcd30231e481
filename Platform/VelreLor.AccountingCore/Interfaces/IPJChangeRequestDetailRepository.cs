using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ change request detail repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJChangeRequestDetailRepository : IEnhancedRepository<PJChangeRequestDetail, PJChangeRequestDetailKey>
    {
        /// <summary>The records by change request index.</summary>
        IEnumerable<PJChangeRequestDetail> GetByChangeRequestIndex(double p0);
        /// <summary>Removes all the matching records.</summary>
        void RemoveMany(double p0, IEnumerable<double> items);
        /// <summary>Removes all the matching records.</summary>
        IList<PJChangeRequestDetail> RemoveMany(double p0);
        /// <summary>Writes the changed record back.</summary>
        void Update(object p0);
    }
}
