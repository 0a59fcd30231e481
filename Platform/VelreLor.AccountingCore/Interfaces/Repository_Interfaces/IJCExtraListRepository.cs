using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// JC extra list repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCExtraListRepository
    {
        /// <summary>Extra exists for job.</summary>
        bool ExtraExistsForJob(string p0);
        /// <summary>The matching record, or null when there is none.</summary>
        JCExtraList Get(JCJobExtraKey key);
        /// <summary>All JC extra list.</summary>
        IEnumerable<JCExtraList> GetAllJCExtraList();
        /// <summary>All job extras GT key.</summary>
        IEnumerable<JCExtraList> GetAllJobExtrasGTKey(JCJobExtraKey key, int p1);
        /// <summary>All job extras LT key.</summary>
        IEnumerable<JCExtraList> GetAllJobExtrasLTKey(JCJobExtraKey key, int p1);
        /// <summary>The JC extra list by job.</summary>
        IEnumerable<JCExtraList> GetJCExtraListByJob(string p0);
    }
}
