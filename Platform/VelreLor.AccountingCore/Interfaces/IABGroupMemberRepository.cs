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
    /// IABGroupMemberRepository: the members the services of part 014 call.
    /// </summary>
    public interface IABGroupMemberRepository
    {
        /// <summary>Member the callers use.</summary>
        void Add(ABGroupMember p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ABGroupMember> GetList(ABGroupMemberKey key);
        /// <summary>Member the callers use.</summary>
        void InitializeDefaults(ABGroupMember p0);
        /// <summary>Member the callers use.</summary>
        void Remove(ABGroupMemberKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ABGroupMember> GetByContactID(Guid p0);
    }
}
