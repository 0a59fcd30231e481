using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ document contact repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDocumentContactRepository : IEnhancedRepository<PJDocumentContact, PJDocumentContactKey>
    {
        /// <summary>The contact by equipment index.</summary>
        PJDocumentContact GetContactByEquipmentIndex(double p0);
        /// <summary>The contact by extra index.</summary>
        PJDocumentContact GetContactByExtraIndex(double p0);
        /// <summary>The contact by FRID.</summary>
        PJDocumentContact GetContactByFRID(double p0);
        /// <summary>The contact by labor index.</summary>
        PJDocumentContact GetContactByLaborIndex(double p0);
        /// <summary>The contact by subcontractor index.</summary>
        PJDocumentContact GetContactBySubcontractorIndex(double p0);
        /// <summary>The contact by work activities index.</summary>
        PJDocumentContact GetContactByWorkActivitiesIndex(double p0);
        /// <summary>The contacts by change request.</summary>
        List<PJDocumentContact> GetContactsByChangeRequest(double p0, int p1);
        /// <summary>The contacts by change request.</summary>
        List<PJDocumentContact> GetContactsByChangeRequest(double p0);
        /// <summary>The contacts by event index.</summary>
        List<PJDocumentContact> GetContactsByEventIndex(double p0);
        /// <summary>The contacts by FRID.</summary>
        List<PJDocumentContact> GetContactsByFRID(double p0, int p1);
        /// <summary>The contacts by FRID.</summary>
        List<PJDocumentContact> GetContactsByFRID(double p0);
        /// <summary>The contacts by material index.</summary>
        List<PJDocumentContact> GetContactsByMaterialIndex(double p0);
        /// <summary>The contacts by RFI.</summary>
        List<PJDocumentContact> GetContactsByRFI(double p0, int p1);
        /// <summary>The contacts by RFI.</summary>
        List<PJDocumentContact> GetContactsByRFI(double p0);
        /// <summary>The contacts by visitor index.</summary>
        List<PJDocumentContact> GetContactsByVisitorIndex(double p0);
        /// <summary>The list.</summary>
        IEnumerable<PJDocumentContact> GetList(object p0, short p1);
        /// <summary>The list.</summary>
        IEnumerable<PJDocumentContact> GetList(PJDocumentContactKey key);
        /// <summary>Removes all the matching records.</summary>
        void RemoveMany(double p0, short p1);
        /// <summary>Removes all the matching records.</summary>
        void RemoveMany(double p0, IEnumerable<double> items);
        /// <summary>Removes all the matching records.</summary>
        void RemoveMany(double p0);
    }
}
