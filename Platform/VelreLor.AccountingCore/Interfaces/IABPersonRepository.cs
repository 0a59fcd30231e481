using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// AB person repository: the members the services of part 014 call.
    /// </summary>
    public interface IABPersonRepository
    {
        /// <summary>The matching record, or null when there is none.</summary>
        ABPerson Get(string p0);
        /// <summary>The matching record, or null when there is none.</summary>
        ABPerson Get(ABPersonKey key);
    }
}
