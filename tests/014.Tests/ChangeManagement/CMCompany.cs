using System;
using System.Data;
using Sage.Data.ELNETIA.Provider;
using Sage.Data.ELNETIA;
using Unity;
using VelreLor.AccountingServiceConfiguration;

namespace Tests014
{
    /// <summary>
    /// The rows the change management jobs start from: job J-100 (PJ index 1) in PJ and JC using PJ change
    /// management, its cost code and labor category, two Address Book persons, the JC and AP settings, the
    /// company's terms of the change request statuses, and commitment C-100 of vendor V-1 with one item.
    /// </summary>
    internal static class CMCompany
    {
        public const string Ann = "A1B2C3D4-0000-4000-8000-000000000001";
        public const string Bob = "A1B2C3D4-0000-4000-8000-000000000002";

        /// <summary>Adds the rows and gives the services container of the company as it now stands.</summary>
        public static IUnityContainer Seed(Company company)
        {
            PJCompany.Add(company, "PJM_MASTER_JOB", new[] { "JID", "JNUM", "JDESC", "JDUAL", "JCOMETH", "JRWID" }, 1.0, "J-100", "Office building", true, true, "6f1c2a9e-0b7d-4c1e-9a53-2f6d8e4b1c70");
            PJCompany.Add(company, "JCM_MASTER_JOB", new[] { "JOB", "JDESC", "JSTATUS", "JCOMETH" }, "J-100", "Office building", (short)1, true);
            PJCompany.Add(company, "JCM_MASTER_COST_CODE", new[] { "PJOB", "PEXTRA", "PHASE", "PDESC", "PSTATUS" }, "J-100", string.Empty, "01-100", "Sitework", (short)1);
            PJCompany.Add(company, "JCM_MASTER_CATEGORY", new[] { "CJOB", "CEXTRA", "CPHASE", "CAT", "CDESC", "CSTATUS" }, "J-100", string.Empty, "01-100", "L", "Labor", (short)1);
            SetSettings(company, "JCM_MASTER_SETTINGS", "CCATUSG", (byte)1);
            PJCompany.Add(company, "PJM_MASTER_SETTINGS", new[] { "SACITEM" }, false);
            PJCompany.Add(company, "APM_MASTER_AP_CONTROLS", new[] { "ATAXUSE" }, "N");
            PJCompany.Add(company, "APM_MASTER_VENDOR", new[] { "VVENDOR", "VNAME" }, "V-1", "Valley Concrete");
            foreach (var term in new[] { Tuple.Create(536, "Potential"), Tuple.Create(537, "Submitted"), Tuple.Create(538, "Verbal okay") })
            {
                PJCompany.Add(company, "CTL_TS_SECTIONS", new[] { "FLDCODE", "SECTION", "CNDESC" }, (ushort)term.Item1, "0", term.Item2);
            }

            string[] contact = { "CTID", "CTNAME", "CTTYPE" };
            PJCompany.Add(company, "ABM_MASTER_CONTACT", contact, Ann, "Ann Archer", (short)1);
            PJCompany.Add(company, "ABM_MASTER_CONTACT", contact, Bob, "Bob Builder", (short)1);
            PJCompany.Add(company, "JCM_MASTER_COMMITMENT", new[] { "UCOMMIT", "UJOB", "UVENDOR", "UTYPE", "UDOCID", "UDESC" }, "C-100", "J-100", "V-1", (short)2, 50.0, "Footings");
            PJCompany.Add(company, "JCM_MASTER_COMMITMENT_ITEM", new[] { "CICOMMITMENT", "CIITEMNUMBER", "CIJOB", "CIEXTRA", "CICOSTCODE", "CICATEGORY", "CIUNITCOST", "CIUNITS", "CIAMOUNT", "CICIDOCINDEX" },
                "C-100", (ushort)1, "J-100", string.Empty, "01-100", "L", 40.0, 10.0, 400.0, 51.0);
            return ServiceHost.CreateContainer(ELNETIASessionFactory.GetELNETIASession());
        }

        /// <summary>Sets a column of a settings table's one record (made when there is none yet).</summary>
        internal static void SetSettings(Company company, string table, string column, object value)
        {
            CompanyStore store = CompanyStore.Open(company.Folder);
            DataTable settings = store.GetTable(table, true);
            DataRow row = settings.Rows.Count > 0 ? settings.Rows[0] : settings.Rows.Add();
            row[column] = value;
            store.Save(settings);
        }
    }
}
