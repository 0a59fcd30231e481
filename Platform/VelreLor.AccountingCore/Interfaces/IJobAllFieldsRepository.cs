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
    /// IJobAllFieldsRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJobAllFieldsRepository
    {
        /// <summary>Member the callers use.</summary>
        void AddAndIgnoreAuthFailure(JobAllFields p0);
        /// <summary>Member the callers use.</summary>
        void EnableRLS(ArrayList p0);
        /// <summary>Member the callers use.</summary>
        JobAllFields Get(string p0);
        /// <summary>Member the callers use.</summary>
        bool JobRLSAccessDenied(string p0);
        /// <summary>Member the callers use.</summary>
        void Remove(string p0);
        /// <summary>Member the callers use.</summary>
        void Update(object p0);
    }
}
