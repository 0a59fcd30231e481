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
    /// IPJChangeRequestRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJChangeRequestRepository : IEnhancedRepository<PJChangeRequest, PJChangeRequestKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(PJChangeRequest p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(PJChangeRequestKey key);
        /// <summary>Member the callers use.</summary>
        PJChangeRequest Get(PJChangeRequestKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJChangeRequest> GetByJobIndexAndSequence(double p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<IComboItem> GetComboItems(string p0);
        /// <summary>Member the callers use.</summary>
        string GetLastNumber(double p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJChangeRequest> GetListByChangeOrderIndex(double p0);
        /// <summary>Member the callers use.</summary>
        PJChangeRequest GetWithLock(PJChangeRequestKey key);
        /// <summary>Member the callers use.</summary>
        void Remove(PJChangeRequestKey key);
        /// <summary>Member the callers use.</summary>
        PJChangeRequest Remove(PJDChangeRequestDeleteDTO dto);
        /// <summary>Member the callers use.</summary>
        PJDCRChangeRequestNotesSaveOutputDTO SaveNotes(PJDCRChangeRequestNotesSaveDTO dto);
        /// <summary>Member the callers use.</summary>
        void Update(PJChangeRequest p0);
    }
}
