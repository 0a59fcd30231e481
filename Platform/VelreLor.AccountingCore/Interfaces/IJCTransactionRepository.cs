using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Enums.JC;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JC transaction repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCTransactionRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(JCTransaction p0);
        /// <summary>Convert amount type.</summary>
        JCAmountTypes ConvertAmountType(short p0);
        /// <summary>Convert tran type.</summary>
        JCTransactionTypes ConvertTranType(short p0);
        /// <summary>Convert tran type to user facing string.</summary>
        string ConvertTranTypeToUserFacingString(object p0);
        /// <summary>The records by batch id.</summary>
        IEnumerable<JCTransaction> GetByBatchId(object p0);
        /// <summary>Initialize.</summary>
        void Initialize(JCTransaction p0);
    }
}
