using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using VelreLor.AcctgInfrastructure.Repositories;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// IAuditSetupRepository: the members the services of part 014 call.
    /// </summary>
    public interface IAuditSetupRepository
    {
        /// <summary>Member the callers use.</summary>
        string GetLogChangeTypeDescriptionFromEnum(AuditSetupRepository.LogChangeType p0);
        /// <summary>Member the callers use.</summary>
        void AuditAdded(Dictionary<string, string> p0, Dictionary<string, string> p1, string p2, IList<Tuple<string, string>> items);
        /// <summary>Member the callers use.</summary>
        void AuditAddedForLogViewer(IList<Tuple<string, string>> items, IList<Tuple<string, string>> items2, string p2, string p3);
        /// <summary>Member the callers use.</summary>
        void AuditChanged(Dictionary<string, string> p0, Dictionary<string, string> p1, string p2, IList<Tuple<string, string, string>> items);
        /// <summary>Member the callers use.</summary>
        void AuditChangedForLogViewer(IList<Tuple<string, string>> items, List<Tuple<string, string, string>> items2, string p2, string p3);
        /// <summary>Member the callers use.</summary>
        void AuditDeleted(Dictionary<string, string> p0, Dictionary<string, string> p1, string p2, IList<Tuple<string, string>> items);
        /// <summary>Member the callers use.</summary>
        void AuditDeletedForLogViewer(IList<Tuple<string, string>> items, IList<Tuple<string, string>> items2, string p2, string p3);
        /// <summary>Member the callers use.</summary>
        string PervasiveTableName { get; }
    }
}
