using System.Data;
using Sage.Data.ELNETIA.Provider;

namespace Tests014
{
    /// <summary>
    /// The rows the PJ document jobs start from: Address Book contacts, a PJ job with its contact list group,
    /// a custom field of the RFIs, the settings records.
    /// </summary>
    internal static class PJCompany
    {
        public const string Ann = "A1B2C3D4-0000-0000-0000-000000000001";
        public const string Bob = "A1B2C3D4-0000-0000-0000-000000000002";
        public const string Cid = "A1B2C3D4-0000-0000-0000-000000000003";
        public const string JobGroup = "A1B2C3D4-0000-0000-0000-0000000000F1";

        /// <summary>Adds a row of values in the given columns' order.</summary>
        public static void Add(Company company, string table, string[] columns, params object[] values)
        {
            CompanyStore store = CompanyStore.Open(company.Folder);
            DataTable stored = store.GetTable(table, true);
            DataRow row = stored.NewRow();
            for (int i = 0; i < columns.Length; i++)
            {
                row[columns[i]] = values[i];
            }

            stored.Rows.Add(row);
            store.Save(stored);
        }

        /// <summary>Three contacts, job 100 (index 1) with its contact list group, and the RFI custom field "Floor".</summary>
        public static void Seed(Company company)
        {
            string[] contact = { "CTID", "CTNAME", "CTTYPE" };
            Add(company, "ABM_MASTER_CONTACT", contact, Ann, "Ann Architect", (short)1);
            Add(company, "ABM_MASTER_CONTACT", contact, Bob, "Bob Builder", (short)1);
            Add(company, "ABM_MASTER_CONTACT", contact, Cid, "Cid Consultant", (short)1);
            Add(company, "ABM_MASTER_CONTACT", contact, JobGroup, "Job 100 contacts", (short)3);
            Add(company, "PJM_MASTER_JOB", new[] { "JID", "JNUM", "JDESC", "JRDAYS", "JCNTLST" }, 1.0, "100", "Main street office", (ushort)10, JobGroup);
            Add(company, "PJM_MASTER_KEY_FACTORY", new[] { "KFNAME", "KFID" }, "PJ Job", 1.0);
            CompanyStore store = CompanyStore.Open(company.Folder);
            DataTable custom = store.GetTable("PJD_DOCUMENT_RFI_CUSTOM_FIELDS", true);
            custom.Columns.Add("RCFLOOR", typeof(string)).Caption = "Floor";
            store.Save(custom);
        }
    }
}
