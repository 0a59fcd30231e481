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
    /// IPJFRWorkActivitiesRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRWorkActivitiesRepository : IEnhancedRepository<PJFRWorkActivities, PJFRWorkActivitiesKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(PJFRWorkActivitiesKey key);
        /// <summary>Member the callers use.</summary>
        PJFRWorkActivities Get(PJFRWorkActivitiesKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRWorkActivities> GetListByFieldReport(object p0);
    }
}
