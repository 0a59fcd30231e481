using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using Sage.Data.ELNETIA;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// IPervasiveTransactionFactory: the members the services of part 014 call.
    /// </summary>
    public interface IPervasiveTransactionFactory
    {
        /// <summary>Member the callers use.</summary>
        IPervasiveTransaction CreateTransaction();
    }
}
