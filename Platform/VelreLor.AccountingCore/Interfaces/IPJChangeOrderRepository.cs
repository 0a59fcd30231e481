using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ change order repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJChangeOrderRepository : IEnhancedRepository<PJChangeOrder, PJChangeOrderKey>
    {
        /// <summary>Add with return.</summary>
        PJChangeOrder AddWithReturn(PJChangeOrder p0);
        /// <summary>The matching record, or null when there is none.</summary>
        PJChangeOrder Get(double p0);
        /// <summary>The last number.</summary>
        string GetLastNumber(double p0);
        /// <summary>Number does exist.</summary>
        bool NumberDoesExist(object p0, object p1);
    }
}
