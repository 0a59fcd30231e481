using System;
using System.Data;
using System.IO;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;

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
            Folder = Path.Combine(Path.GetTempPath(), "EstimatingTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            ELNETIASessionFactory.SetELNETIASession(new ELNETIASession { CompanyDataFolder = Folder, UserName = "tester", Password = "secret" });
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
            DataTable table = CompanyStore.Open(Folder).GetTable(tableName, true);
            foreach (object[] values in rows)
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < columns.Length; i++)
                {
                    row[columns[i]] = values[i];
                }

                table.Rows.Add(row);
            }

            CompanyStore.Open(Folder).Save(table);
        }

        /// <summary>The stored rows of a table.</summary>
        public DataRow[] Rows(string tableName)
        {
            DataTable table = CompanyStore.Open(Folder).GetTable(tableName, false);
            return table == null ? new DataRow[0] : table.Select();
        }
    }
}
