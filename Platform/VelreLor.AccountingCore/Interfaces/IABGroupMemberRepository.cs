using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// AB group member repository: the members the services of part 014 call.
    /// </summary>
    public interface IABGroupMemberRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(ABGroupMember p0);
        /// <summary>The list.</summary>
        IEnumerable<ABGroupMember> GetList(ABGroupMemberKey key);
        /// <summary>Initialize defaults.</summary>
        void InitializeDefaults(ABGroupMember p0);
        /// <summary>Removes the matching record.</summary>
        void Remove(ABGroupMemberKey key);
        /// <summary>The records by contact ID.</summary>
        IEnumerable<ABGroupMember> GetByContactID(Guid p0);
    }
}
