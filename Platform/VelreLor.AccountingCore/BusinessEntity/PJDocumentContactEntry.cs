using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// One contact of a PJ document, as the document contact service hands it out.
    /// </summary>
    public class PJDocumentContactEntry
    {
        // The column that holds a document's index, by its type (as the RFI, change request and field report saves write it).
        private static readonly Dictionary<PJDocumentType, Action<PJDocumentContact, double>> IndexColumns = new Dictionary<PJDocumentType, Action<PJDocumentContact, double>>
        {
            { PJDocumentType.RFI, (c, i) => c.RFI_Index = i },
            { PJDocumentType.ChangeRequest, (c, i) => c.Change_Request_Index = i },
            { PJDocumentType.ChangeRequestDetail, (c, i) => c.Change_Request_Detail_Index = i },
            { PJDocumentType.FRFieldReport, (c, i) => c.FR_Key_Index = i },
            { PJDocumentType.FREquipment, (c, i) => c.Equipment_Key_Index = i },
            { PJDocumentType.FREvent, (c, i) => c.Event_Key_Index = i },
            { PJDocumentType.FRExtra, (c, i) => c.Extra_Key_Index = i },
            { PJDocumentType.FRLabor, (c, i) => c.Labor_Key_Index = i },
            { PJDocumentType.FRMaterial, (c, i) => c.Material_Key_Index = i },
            { PJDocumentType.FRSubcontractor, (c, i) => c.FR_SUB_Key_Index = i },
            { PJDocumentType.Visitor, (c, i) => c.Visitor_Key_Index = i },
            { PJDocumentType.WorkActivity, (c, i) => c.Work_Act_Key_Index = i },
        };

        /// <summary>Creates an empty entry.</summary>
        public PJDocumentContactEntry()
        {
        }

        /// <summary>Creates an entry from a stored document contact row.</summary>
        public PJDocumentContactEntry(PJDocumentContact documentContact)
        {
            if (documentContact == null)
            {
                throw new ArgumentNullException(nameof(documentContact));
            }

            Guid contactId;
            ContactId = Guid.TryParse(documentContact.Contact_ID, out contactId) ? contactId : Guid.Empty;
            ContactUsage = (PJDocumentContactUsage)documentContact.Contact_Usage;
            DocumentIndex = documentContact.Document_Index;
            DocumentType = (PJDocumentType)documentContact.Document_Type;
            PJJobIndex = documentContact.Job_Index;
            Sequence = (int)documentContact.Display_Sequence;
        }

        /// <summary>Gets or sets the address book contact id.</summary>
        public Guid ContactId { get; set; }

        /// <summary>Gets or sets how the contact is used on the document.</summary>
        public PJDocumentContactUsage ContactUsage { get; set; }

        /// <summary>Gets or sets the index of the document.</summary>
        public double DocumentIndex { get; set; }

        /// <summary>Gets or sets the type of the document.</summary>
        public PJDocumentType DocumentType { get; set; }

        /// <summary>Gets or sets the index of the parent document (for detail rows).</summary>
        public double ParentIndex { get; set; }

        /// <summary>Gets or sets the index of the PJ job.</summary>
        public double PJJobIndex { get; set; }

        /// <summary>Gets or sets the display sequence.</summary>
        public int Sequence { get; set; }

        /// <summary>Returns the document contact row to store for this entry (the document's index also in the column of its type).</summary>
        public PJDocumentContact ToPJDocumentContact()
        {
            var contact = new PJDocumentContact
            {
                Contact_ID = ContactId.ToString(),
                Contact_Usage = (short)ContactUsage,
                Document_Index = DocumentIndex,
                Document_Type = (short)DocumentType,
                Job_Index = PJJobIndex,
                Display_Sequence = (uint)Sequence,
            };
            Action<PJDocumentContact, double> setIndex;
            if (IndexColumns.TryGetValue(DocumentType, out setIndex))
            {
                setIndex(contact, DocumentIndex);
            }

            return contact;
        }
    }
}
