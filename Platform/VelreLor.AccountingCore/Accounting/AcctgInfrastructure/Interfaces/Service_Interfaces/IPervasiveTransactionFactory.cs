using System;
using System.Collections.Generic;
using System.Threading.Tasks;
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
