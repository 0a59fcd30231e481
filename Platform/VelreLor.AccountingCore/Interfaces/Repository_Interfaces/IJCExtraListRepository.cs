using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// IJCExtraListRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCExtraListRepository
    {
        /// <summary>Member the callers use.</summary>
        bool ExtraExistsForJob(string p0);
        /// <summary>Member the callers use.</summary>
        JCExtraList Get(JCJobExtraKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCExtraList> GetAllJCExtraList();
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCExtraList> GetAllJobExtrasGTKey(JCJobExtraKey key, int p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCExtraList> GetAllJobExtrasLTKey(JCJobExtraKey key, int p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<JCExtraList> GetJCExtraListByJob(string p0);
    }
}
