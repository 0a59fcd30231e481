using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// AB contact repository: the members the services of part 014 call.
    /// </summary>
    public interface IABContactRepository : IEnhancedRepository<ABContact, ABContactKey>
    {
        /// <summary>True when a matching record exists.</summary>
        bool Exists(string p0);
        /// <summary>The matching record, or null when there is none.</summary>
        ABContact Get(string p0);
        /// <summary>The contacts by contact ids.</summary>
        IEnumerable<ABContact> GetContactsByContactIds(Collection<string> items);
        /// <summary>The contacts by contact ids.</summary>
        IEnumerable<ABContact> GetContactsByContactIds(ICollection<string> items);
        /// <summary>Adds the record.</summary>
        void Add(object p0);
        /// <summary>All contacts.</summary>
        IEnumerable<ABContact> GetAllContacts();
        /// <summary>The contact by name.</summary>
        ABContact GetContactByName(object p0);
    }
}
