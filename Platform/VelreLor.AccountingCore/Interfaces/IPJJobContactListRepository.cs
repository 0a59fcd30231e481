using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ job contact list repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJJobContactListRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(PJJobContactList p0);
        /// <summary>The records by job and contact.</summary>
        PJJobContactList GetByJobAndContact(double p0, string p1);
        /// <summary>Initialize.</summary>
        void Initialize(PJJobContactList p0);
        /// <summary>Removes the matching record.</summary>
        void Remove(object p0);
    }
}
