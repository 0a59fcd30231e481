using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Enums.JC;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJCTransactionRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCTransactionRepository
    {
        /// <summary>Member the callers use.</summary>
        void Add(JCTransaction p0);
        /// <summary>Member the callers use.</summary>
        JCAmountTypes ConvertAmountType(short p0);
        /// <summary>Member the callers use.</summary>
        JCTransactionTypes ConvertTranType(short p0);
        /// <summary>Member the callers use.</summary>
        string ConvertTranTypeToUserFacingString(object p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCTransaction> GetByBatchId(object p0);
        /// <summary>Member the callers use.</summary>
        void Initialize(JCTransaction p0);
    }
}
