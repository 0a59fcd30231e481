using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using VelreLor.AcctgInfrastructure.Repositories;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// Audit setup repository: the members the services of part 014 call.
    /// </summary>
    public interface IAuditSetupRepository
    {
        /// <summary>The log change type description from enum.</summary>
        string GetLogChangeTypeDescriptionFromEnum(AuditSetupRepository.LogChangeType p0);
        /// <summary>Audit added.</summary>
        void AuditAdded(Dictionary<string, string> p0, Dictionary<string, string> p1, string p2, IList<Tuple<string, string>> items);
        /// <summary>Audit added for log viewer.</summary>
        void AuditAddedForLogViewer(IList<Tuple<string, string>> items, IList<Tuple<string, string>> items2, string p2, string p3);
        /// <summary>Audit changed.</summary>
        void AuditChanged(Dictionary<string, string> p0, Dictionary<string, string> p1, string p2, IList<Tuple<string, string, string>> items);
        /// <summary>Audit changed for log viewer.</summary>
        void AuditChangedForLogViewer(IList<Tuple<string, string>> items, List<Tuple<string, string, string>> items2, string p2, string p3);
        /// <summary>Audit deleted.</summary>
        void AuditDeleted(Dictionary<string, string> p0, Dictionary<string, string> p1, string p2, IList<Tuple<string, string>> items);
        /// <summary>Audit deleted for log viewer.</summary>
        void AuditDeletedForLogViewer(IList<Tuple<string, string>> items, IList<Tuple<string, string>> items2, string p2, string p3);
        /// <summary>The pervasive table name.</summary>
        string PervasiveTableName { get; }
    }
}
