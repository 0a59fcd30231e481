using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JC percent complete by extra repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCPercentCompleteByExtraRepository
    {
        /// <summary>The matching record, or null when there is none.</summary>
        IJCPercentComplete Get(JCPercentCompleteByExtraKey key);
    }
}
