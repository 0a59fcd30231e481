using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The contacts of PJ documents, table PJD_DOCUMENT_DOCUMENT_CONTACT: a contact of a document (its
    /// index, the contact's usage and display sequence are the key), with the index of the field report,
    /// observation, RFI or change request it belongs to.
    /// </summary>
    public class PJDocumentContactRepository : PervasiveRepository<PJDocumentContact, PJDocumentContactKey>, IPJDocumentContactRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJDocumentContact), "PJD_DOCUMENT_DOCUMENT_CONTACT")
            .Key("DID", "Document_Index")
            .Key("DCTYPE", "Contact_Usage")
            .Key("DSEQ", "Display_Sequence")
            .Column("DCID", "Contact_ID")
            .Column("DDJOB", "Job_Index")
            .Column("DDTYPE", "Document_Type")
            .Column("DDRID", "RFI_Index")
            .Column("DDCEID", "Change_Request_Index")
            .Column("DDCEDID", "Change_Request_Detail_Index")
            .Column("DDFRID", "FR_Key_Index")
            .Column("DDFEQID", "Equipment_Key_Index")
            .Column("DDFEVID", "Event_Key_Index")
            .Column("DDFEXID", "Extra_Key_Index")
            .Column("DDFRLID", "Labor_Key_Index")
            .Column("DDFRMID", "Material_Key_Index")
            .Column("DDFSBID", "FR_SUB_Key_Index")
            .Column("DDFRVID", "Visitor_Key_Index")
            .Column("DDFWAID", "Work_Act_Key_Index")
            .Column("DRWID", "Row_ID");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJDocumentContactRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <inheritdoc/>
        public override PJDocumentContact Get(PJDocumentContactKey key)
        {
            return WithKey(base.Get(key));
        }

        /// <summary>Adds the contact with a new row id.</summary>
        public override void Add(PJDocumentContact entity)
        {
            entity.Row_ID = string.IsNullOrEmpty(entity.Row_ID) ? Guid.NewGuid().ToString("N") : entity.Row_ID;
            base.Add(entity);
            WithKey(entity);
        }

        /// <summary>The contact of an equipment observation, or null.</summary>
        public PJDocumentContact GetContactByEquipmentIndex(double index)
        {
            return Find(c => c.Equipment_Key_Index.Equals(index)).FirstOrDefault();
        }

        /// <summary>The contact of an extra work observation, or null.</summary>
        public PJDocumentContact GetContactByExtraIndex(double index)
        {
            return Find(c => c.Extra_Key_Index.Equals(index)).FirstOrDefault();
        }

        /// <summary>The contact of the field report itself (its preparer), or null.</summary>
        public PJDocumentContact GetContactByFRID(double fieldReportIndex)
        {
            return Find(c => c.FR_Key_Index.Equals(fieldReportIndex) && c.Document_Index.Equals(fieldReportIndex)).FirstOrDefault();
        }

        /// <summary>The contact of a labor observation, or null.</summary>
        public PJDocumentContact GetContactByLaborIndex(double index)
        {
            return Find(c => c.Labor_Key_Index.Equals(index)).FirstOrDefault();
        }

        /// <summary>The contact of a subcontractor observation, or null.</summary>
        public PJDocumentContact GetContactBySubcontractorIndex(double index)
        {
            return Find(c => c.FR_SUB_Key_Index.Equals(index)).FirstOrDefault();
        }

        /// <summary>The contact of a work activity observation, or null.</summary>
        public PJDocumentContact GetContactByWorkActivitiesIndex(double index)
        {
            return Find(c => c.Work_Act_Key_Index.Equals(index)).FirstOrDefault();
        }

        /// <summary>The first contacts of a change request.</summary>
        public List<PJDocumentContact> GetContactsByChangeRequest(double index, int take)
        {
            return GetContactsByChangeRequest(index).Take(take).ToList();
        }

        /// <summary>The contacts of a change request.</summary>
        public List<PJDocumentContact> GetContactsByChangeRequest(double index)
        {
            return Find(c => c.Change_Request_Index.Equals(index));
        }

        /// <summary>The contacts of an event observation.</summary>
        public List<PJDocumentContact> GetContactsByEventIndex(double index)
        {
            return Find(c => c.Event_Key_Index.Equals(index));
        }

        /// <summary>The first contacts of a field report and its observations.</summary>
        public List<PJDocumentContact> GetContactsByFRID(double fieldReportIndex, int take)
        {
            return GetContactsByFRID(fieldReportIndex).Take(take).ToList();
        }

        /// <summary>The contacts of a field report and its observations.</summary>
        public List<PJDocumentContact> GetContactsByFRID(double fieldReportIndex)
        {
            return Find(c => c.FR_Key_Index.Equals(fieldReportIndex));
        }

        /// <summary>The contacts of a material observation.</summary>
        public List<PJDocumentContact> GetContactsByMaterialIndex(double index)
        {
            return Find(c => c.Material_Key_Index.Equals(index));
        }

        /// <summary>The first contacts of an RFI.</summary>
        public List<PJDocumentContact> GetContactsByRFI(double index, int take)
        {
            return GetContactsByRFI(index).Take(take).ToList();
        }

        /// <summary>The contacts of an RFI.</summary>
        public List<PJDocumentContact> GetContactsByRFI(double index)
        {
            return Find(c => c.RFI_Index.Equals(index));
        }

        /// <summary>The contacts of a visitor observation.</summary>
        public List<PJDocumentContact> GetContactsByVisitorIndex(double index)
        {
            return Find(c => c.Visitor_Key_Index.Equals(index));
        }

        /// <summary>The contacts of a document in one usage (every usage for usage 0, AllUsage).</summary>
        public IEnumerable<PJDocumentContact> GetList(object documentIndex, short contactUsage)
        {
            double index = Convert.ToDouble(documentIndex);
            return Find(c => c.Document_Index.Equals(index) && (contactUsage == 0 || c.Contact_Usage == contactUsage));
        }

        /// <summary>The contacts of the key's document (in the key's usage when it names one).</summary>
        public IEnumerable<PJDocumentContact> GetList(PJDocumentContactKey key)
        {
            return Find(c => c.Document_Index.Equals(key.Document_Index) && (key.Contact_Usage == 0 || c.Contact_Usage == key.Contact_Usage));
        }

        /// <summary>Removes the contacts of a document in one usage.</summary>
        public void RemoveMany(double documentIndex, short contactUsage)
        {
            Table.Delete(r => PervasiveTable.SameValue(r["DID"], documentIndex) && PervasiveTable.SameValue(r["DCTYPE"], contactUsage));
        }

        /// <summary>Removes the contacts of a document and of the documents listed with it.</summary>
        public void RemoveMany(double documentIndex, IEnumerable<double> items)
        {
            List<double> indexes = items.Concat(new[] { documentIndex }).ToList();
            Table.Delete(r => indexes.Any(i => PervasiveTable.SameValue(r["DID"], i)));
        }

        /// <summary>Removes every contact of a document.</summary>
        public void RemoveMany(double documentIndex)
        {
            Table.Delete(r => PervasiveTable.SameValue(r["DID"], documentIndex));
        }

        private List<PJDocumentContact> Find(Func<PJDocumentContact, bool> match)
        {
            return Where(match).Select(WithKey).ToList();
        }

        private static PJDocumentContact WithKey(PJDocumentContact contact)
        {
            if (contact != null)
            {
                contact.PrimaryKey = new PJDocumentContactKey { Document_Index = contact.Document_Index, Contact_Usage = contact.Contact_Usage, Display_Sequence = contact.Display_Sequence };
            }

            return contact;
        }
    }
}
