using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// CN contract description repository: the members the services of part 014 call.
    /// </summary>
    public interface ICNContractDescriptionRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(CNContractDescription p0);
        /// <summary>The matching record, or null when there is none.</summary>
        CNContractDescription Get(string p0);
        /// <summary>Removes the matching record.</summary>
        void Remove(string p0);
        /// <summary>Writes the changed record back.</summary>
        void Update(CNContractDescription p0);
    }
}
