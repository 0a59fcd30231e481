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
    /// IPJDocumentContactRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDocumentContactRepository : IEnhancedRepository<PJDocumentContact, PJDocumentContactKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(PJDocumentContact p0);
        /// <summary>Member the callers use.</summary>
        PJDocumentContact Get(PJDocumentContactKey key);
        /// <summary>Member the callers use.</summary>
        PJDocumentContact GetContactByEquipmentIndex(double p0);
        /// <summary>Member the callers use.</summary>
        PJDocumentContact GetContactByExtraIndex(double p0);
        /// <summary>Member the callers use.</summary>
        PJDocumentContact GetContactByFRID(double p0);
        /// <summary>Member the callers use.</summary>
        PJDocumentContact GetContactByLaborIndex(double p0);
        /// <summary>Member the callers use.</summary>
        PJDocumentContact GetContactBySubcontractorIndex(double p0);
        /// <summary>Member the callers use.</summary>
        PJDocumentContact GetContactByWorkActivitiesIndex(double p0);
        /// <summary>Member the callers use.</summary>
        List<PJDocumentContact> GetContactsByChangeRequest(double p0, int p1);
        /// <summary>Member the callers use.</summary>
        List<PJDocumentContact> GetContactsByChangeRequest(double p0);
        /// <summary>Member the callers use.</summary>
        List<PJDocumentContact> GetContactsByEventIndex(double p0);
        /// <summary>Member the callers use.</summary>
        List<PJDocumentContact> GetContactsByFRID(double p0, int p1);
        /// <summary>Member the callers use.</summary>
        List<PJDocumentContact> GetContactsByFRID(double p0);
        /// <summary>Member the callers use.</summary>
        List<PJDocumentContact> GetContactsByMaterialIndex(double p0);
        /// <summary>Member the callers use.</summary>
        List<PJDocumentContact> GetContactsByRFI(double p0, int p1);
        /// <summary>Member the callers use.</summary>
        List<PJDocumentContact> GetContactsByRFI(double p0);
        /// <summary>Member the callers use.</summary>
        List<PJDocumentContact> GetContactsByVisitorIndex(double p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJDocumentContact> GetList(object p0, short p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJDocumentContact> GetList(PJDocumentContactKey key);
        /// <summary>Member the callers use.</summary>
        void Remove(PJDocumentContactKey key);
        /// <summary>Member the callers use.</summary>
        void RemoveMany(double p0, short p1);
        /// <summary>Member the callers use.</summary>
        void RemoveMany(double p0, IEnumerable<double> items);
        /// <summary>Member the callers use.</summary>
        void RemoveMany(double p0);
        /// <summary>Member the callers use.</summary>
        void Update(PJDocumentContact p0);
    }
}
