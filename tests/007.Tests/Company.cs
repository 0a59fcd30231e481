using System.Data;
using Shared.Tests;

namespace Estimating.Tests
{
    /// <summary>
    /// A company data folder in a temp directory, opened as the logon session's company, with job 100 (cost account
    /// group B), standard cost code 01-100 (category L, unit CY) and standard categories L and M.
    /// </summary>
    internal sealed class Company
    {
        public Company()
        {
            Folder = CompanyFolder.Create("EstimatingTests_");
            CompanyFolder.LogOn(Folder, "tester", "secret");
            AddRows("JCM_MASTER_JOB", new[] { "JOB", "JDESC", "JSTATUS", "JCAGRP" }, new object[] { "100", "Main Street", (short)1, (short)2 });
            AddRows("JCM_MASTER_STANDARD_COST_CODE", new[] { "SPHASE", "SPDESC", "SPCACCA", "SPCACCB", "SPCAT1", "SPUD1" }, new object[] { "01-100", "Concrete", "5000", "5010", "L", "CY" });
            AddRows("JCM_MASTER_STANDARD_CATEGORY", new[] { "SCAT", "SCDESC", "SCUDESC", "SCCACCA", "SCCACCB" },
                new object[] { "L", "Labor", "HRS", "6000", "6010" },
                new object[] { "M", "Material", "EA", "7000", "7010" });
        }

        public string Folder { get; private set; }

        /// <summary>Adds rows (values in the given columns' order) to a table of the store and writes its data file.</summary>
        public void AddRows(string tableName, string[] columns, params object[][] rows)
        {
            CompanyFolder.AddRows(Folder, tableName, columns, rows);
        }

        /// <summary>The stored rows of a table.</summary>
        public DataRow[] Rows(string tableName)
        {
            return CompanyFolder.Rows(Folder, tableName);
        }
    }
}
