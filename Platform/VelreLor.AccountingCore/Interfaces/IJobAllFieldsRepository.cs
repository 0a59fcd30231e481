using System;
using System.Collections;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Job all fields repository: the members the services of part 014 call.
    /// </summary>
    public interface IJobAllFieldsRepository
    {
        /// <summary>Add and ignore auth failure.</summary>
        void AddAndIgnoreAuthFailure(JobAllFields p0);
        /// <summary>Enable RLS.</summary>
        void EnableRLS(ArrayList p0);
        /// <summary>The matching record, or null when there is none.</summary>
        JobAllFields Get(string p0);
        /// <summary>Job RLS access denied.</summary>
        bool JobRLSAccessDenied(string p0);
        /// <summary>Removes the matching record.</summary>
        void Remove(string p0);
        /// <summary>Writes the changed record back.</summary>
        void Update(object p0);
    }
}
