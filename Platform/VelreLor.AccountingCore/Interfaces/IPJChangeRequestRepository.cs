using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ change request repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJChangeRequestRepository : IEnhancedRepository<PJChangeRequest, PJChangeRequestKey>
    {
        /// <summary>The records by job index and sequence.</summary>
        IEnumerable<PJChangeRequest> GetByJobIndexAndSequence(double p0);
        /// <summary>The combo items.</summary>
        IEnumerable<IComboItem> GetComboItems(string p0);
        /// <summary>The last number.</summary>
        string GetLastNumber(double p0);
        /// <summary>The list of records by change order index.</summary>
        IEnumerable<PJChangeRequest> GetListByChangeOrderIndex(double p0);
        /// <summary>The matching record, locked for update.</summary>
        PJChangeRequest GetWithLock(PJChangeRequestKey key);
        /// <summary>Removes the matching record.</summary>
        PJChangeRequest Remove(PJDChangeRequestDeleteDTO dto);
        /// <summary>Save notes.</summary>
        PJDCRChangeRequestNotesSaveOutputDTO SaveNotes(PJDCRChangeRequestNotesSaveDTO dto);
    }
}
