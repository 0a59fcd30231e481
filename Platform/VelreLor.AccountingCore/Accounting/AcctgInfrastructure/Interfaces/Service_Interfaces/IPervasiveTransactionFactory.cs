using System;
using System.Collections.Generic;
using Sage.Data.ELNETIA;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// Pervasive transaction factory: the members the services of part 014 call.
    /// </summary>
    public interface IPervasiveTransactionFactory
    {
        /// <summary>Create transaction.</summary>
        IPervasiveTransaction CreateTransaction();
    }
}
