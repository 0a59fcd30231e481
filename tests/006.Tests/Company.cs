/*
 * Builds a company fixture for the ComboDataProviders tests. The constructor creates a folder,
 * logs on to it, and then seeds jobs, extras, cost codes, categories, contacts, employees and pay
 * ids through Add, which passes each table's rows to CompanyFolder.AddRows. The constant ids tie
 * the contact tables together. Folder is set before any other step, so tests can go on calling Add
 * on a constructed instance.
 */
using System;
using Shared.Tests;

namespace ComboDataProviders.Tests
{
    /// <summary>
    /// A company data folder in a temp directory, opened as the logon session's company, holding a few jobs,
    /// their extras, cost codes and categories, address-book contacts, and payroll employees and pay ids.
    /// </summary>
    internal sealed class Company
    {
        /// <summary>
        /// Job 100 holds this id in JCNTLST, and both group-member rows hold it in GMGCTID. Job
        /// 100's contact list is therefore Acme and Pat, and Zed is left out.
        /// </summary>
        public const string ContactListId = "6f1c2a30-0000-4000-8000-000000000001";
        /// <summary>
        /// Acme and Zed have CTTYPE 2 and a company row each. Pat has CTTYPE 1 and a person row
        /// sorted as "Jones, Pat".
        /// </summary>
        public const string AcmeId = "6f1c2a30-0000-4000-8000-0000000000a1";
        public const string PatId = "6f1c2a30-0000-4000-8000-0000000000b1";
        public const string ZedId = "6f1c2a30-0000-4000-8000-0000000000c1";

        public Company()
        {
            // Folder must be assigned first, because LogOn and every Add read it.
            Folder = CompanyFolder.Create("ComboTests_");
            CompanyFolder.LogOn(Folder, "tester", "secret");
            // Job 400 is the only one with JDUAL false. Only jobs 100 and 200 also get a
            // JCM_MASTER_JOB row, though job 300 still has extra C below.
            Add("PJM_MASTER_JOB", new[] { "JID", "JNUM", "JDESC", "JNAME", "JSTATUS", "JDUAL", "JCNTLST" },
                new object[] { 1.0, "100", "Bridge", "Bridge job", (short)2, true, ContactListId },
                new object[] { 2.0, "200", "Tower", "Tower job", (short)3, true, "" },
                new object[] { 3.0, "300", "Road", "Road job", (short)1, true, "" },
                new object[] { 4.0, "400", "Office", "Office job", (short)2, false, "" });
            Add("JCM_MASTER_JOB", new[] { "JOB", "JDESC", "JSTATUS" }, new object[] { "100", "Bridge", (short)2 }, new object[] { "200", "Tower", (short)3 });
            Add("JCM_MASTER_SETTINGS", new[] { "SPROHCJ" }, new object[] { true });
            Add("JCM_MASTER_EXTRA", new[] { "XJOB", "EXTRA", "XDESC", "XSTATUS" },
                new object[] { "100", "A", "Deck", (short)2 }, new object[] { "100", "B", "Piers", (short)1 }, new object[] { "300", "C", "Paving", (short)1 });
            // All three cost codes sit under job 100, extra A. Only 01-000 has PGPHASE true, and
            // it has no categories; 01-100 has L and M, and 01-200 has E.
            Add("JCM_MASTER_COST_CODE", new[] { "PJOB", "PEXTRA", "PHASE", "PDESC", "PGPHASE", "PSTATUS" },
                new object[] { "100", "A", "01-000", "Sitework", true, (short)2 },
                new object[] { "100", "A", "01-100", "Clearing", false, (short)2 },
                new object[] { "100", "A", "01-200", "Grading", false, (short)2 });
            Add("JCM_MASTER_CATEGORY", new[] { "CJOB", "CEXTRA", "CPHASE", "CAT", "CDESC", "CSTATUS" },
                new object[] { "100", "A", "01-100", "L", "Labor", (short)2 }, new object[] { "100", "A", "01-100", "M", "Material", (short)2 },
                new object[] { "100", "A", "01-200", "E", "Equipment", (short)2 });
            Add("ABM_MASTER_CONTACT", new[] { "CTID", "CTNAME", "CTTYPE" },
                new object[] { AcmeId, "Acme Builders", (short)2 }, new object[] { PatId, "Pat Jones", (short)1 }, new object[] { ZedId, "Zed Supply", (short)2 });
            Add("ABM_MASTER_COMPANY", new[] { "CNAME", "CSORTAS", "CCTID" }, new object[] { "Acme Builders", "Acme Builders", AcmeId }, new object[] { "Zed Supply", "Zed Supply", ZedId });
            Add("ABM_MASTER_PERSON", new[] { "PNAME", "PSORTAS", "PCTID" }, new object[] { "Pat Jones", "Jones, Pat", PatId });
            Add("ABM_MASTER_GROUP_MEMBER", new[] { "GMGCTID", "GMCTID", "GMCTNAM", "GMTYPE" },
                new object[] { ContactListId, AcmeId, "Acme Builders", (short)2 }, new object[] { ContactListId, PatId, "Pat Jones", (short)1 });
            // Ann has no termination date. Bob has a termination date but no rehire date. Cy has a
            // rehire date later than his termination date.
            Add("PRM_MASTER_EMPLOYEE", new[] { "EMPID", "ENAME", "EPAY", "ETERM", "EREHIRE" },
                new object[] { "7", "Ann Lee", "H", DBNull.Value, DBNull.Value },
                new object[] { "12", "Bob Ray", "H", new DateTime(2025, 3, 1), DBNull.Value },
                new object[] { "15", "Cy Tam", "S", new DateTime(2024, 1, 1), new DateTime(2025, 1, 1) });
            // OT is the only pay id with an empty PCAT, and SAL is the only one with PSAL true.
            Add("PRS_SYSTEM_PAY", new[] { "PPAYID", "PDESC", "PCAT", "PTYPE", "PSAL" },
                new object[] { "REG", "Regular", "L", (short)1, false }, new object[] { "OT", "Overtime", "", (short)2, false },
                new object[] { "SAL", "Salary", "L", (short)1, true });
        }

        public string Folder { get; private set; }

        /// <summary>Adds rows (values in the given columns' order) to a table of the store and writes its data file.</summary>
        public void Add(string tableName, string[] columns, params object[][] rows)
        {
            // Each row's values must follow the order of columns; params lets callers list any
            // number of rows inline.
            CompanyFolder.AddRows(Folder, tableName, columns, rows);
        }
    }
}
