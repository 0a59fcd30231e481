using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJChangeOrderRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJChangeOrderRepository : IEnhancedRepository<PJChangeOrder, PJChangeOrderKey>
    {
        /// <summary>Member the callers use.</summary>
        PJChangeOrder AddWithReturn(PJChangeOrder p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(PJChangeOrderKey key);
        /// <summary>Member the callers use.</summary>
        PJChangeOrder Get(double p0);
        /// <summary>Member the callers use.</summary>
        PJChangeOrder Get(PJChangeOrderKey key);
        /// <summary>Member the callers use.</summary>
        string GetLastNumber(double p0);
        /// <summary>Member the callers use.</summary>
        bool NumberDoesExist(object p0, object p1);
        /// <summary>Member the callers use.</summary>
        void Update(PJChangeOrder p0);
    }
}
