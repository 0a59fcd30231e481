using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// One contact of a PJ document, as the document contact service hands it out.
    /// </summary>
    public class PJDocumentContactEntry
    {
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

        /// <summary>Returns the document contact row to store for this entry.</summary>
        public PJDocumentContact ToPJDocumentContact()
        {
            return new PJDocumentContact
            {
                Contact_ID = ContactId.ToString(),
                Contact_Usage = (short)ContactUsage,
                Document_Index = DocumentIndex,
                Document_Type = (short)DocumentType,
                Job_Index = PJJobIndex,
                Display_Sequence = (uint)Sequence,
            };
        }
    }
}
