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
    /// ICNContractDescriptionRepository: the members the services of part 014 call.
    /// </summary>
    public interface ICNContractDescriptionRepository
    {
        /// <summary>Member the callers use.</summary>
        void Add(CNContractDescription p0);
        /// <summary>Member the callers use.</summary>
        CNContractDescription Get(string p0);
        /// <summary>Member the callers use.</summary>
        void Remove(string p0);
        /// <summary>Member the callers use.</summary>
        void Update(CNContractDescription p0);
    }
}
