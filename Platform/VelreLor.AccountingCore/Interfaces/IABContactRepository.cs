using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IABContactRepository: the members the services of part 014 call.
    /// </summary>
    public interface IABContactRepository : IEnhancedRepository<ABContact, ABContactKey>
    {
        /// <summary>Member the callers use.</summary>
        bool Exists(ABContactKey key);
        /// <summary>Member the callers use.</summary>
        bool Exists(string p0);
        /// <summary>Member the callers use.</summary>
        ABContact Get(ABContactKey key);
        /// <summary>Member the callers use.</summary>
        ABContact Get(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ABContact> GetContactsByContactIds(Collection<string> items);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ABContact> GetContactsByContactIds(ICollection<string> items);
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<ABContact> GetAllContacts();
        /// <summary>Member the callers use.</summary>
        ABContact GetContactByName(object p0);
    }
}
