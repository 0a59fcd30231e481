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
    /// IPJJobContactListRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJJobContactListRepository
    {
        /// <summary>Member the callers use.</summary>
        void Add(PJJobContactList p0);
        /// <summary>Member the callers use.</summary>
        PJJobContactList GetByJobAndContact(double p0, string p1);
        /// <summary>Member the callers use.</summary>
        void Initialize(PJJobContactList p0);
        /// <summary>Member the callers use.</summary>
        void Remove(object p0);
    }
}
