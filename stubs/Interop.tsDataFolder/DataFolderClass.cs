// Stand-in for the suite's data folder COM server (tsDataFolder.DataFolderClass): the company name, id and
// data folder description kept in table CTL_TS_COMPANY_INFORMATION of the folder's control file ts.ctl, read
// and written through the database engine stand-in, and the engine check of a control file.
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using Sage.Data.ELNETIA.Provider;

namespace Interop.tsDataFolder
{
    /// <summary>
    /// The data folder co-class: reads and writes what a data folder's control file says about its company.
    /// </summary>
    public class DataFolderClass
    {
        private const string ControlFileName = "ts.ctl";
        private const string CompanyTable = "CTL_TS_COMPANY_INFORMATION";

        /// <summary>The company name of the data folder ("" when the control file names none).</summary>
        public string GetCompanyName(string path)
        {
            return Value(path, "CMPNAME");
        }

        /// <summary>The description of the data folder ("" when the control file has none).</summary>
        public string GetDataFolderDescription(string path)
        {
            return Value(path, "CMPDESC");
        }

        /// <summary>Sets the description of the data folder.</summary>
        public void SetDataFolderDescription(string path, string description)
        {
            Write(path, "CMPDESC", description);
        }

        /// <summary>Gives the company id of the data folder.</summary>
        public void GetCompanyId(string path, out string companyId)
        {
            companyId = Value(path, "CMPID");
        }

        /// <summary>Sets the company name of the data folder together with its company id.</summary>
        public void SetCompanyName(string path, string companyName, string companyId)
        {
            Write(path, "CMPNAME", companyName);
            Write(path, "CMPID", companyId);
        }

        /// <summary>
        /// Whether the control file must be upgraded before use (the engine's files never need it); throws a
        /// COMException "TS 2695" when the folder's control file is not a file of the database engine.
        /// </summary>
        public bool ControlFileRequiresUpgrade(string path)
        {
            try
            {
                if (ControlFile(path).GetFile(ControlFileName) != null)
                {
                    return false;
                }
            }
            catch (Exception ex) when (ex is System.Xml.XmlException || ex is DataException)
            {
            }

            throw new COMException("TS 2695: the control file of " + path + " is not a data file of the database engine.");
        }

        private static CompanyStore ControlFile(string path)
        {
            CompanyStore store = CompanyStore.Open(path);
            if (!File.Exists(store.PathOf(ControlFileName)))
            {
                throw new FileNotFoundException("The data folder has no control file.", Path.Combine(path, ControlFileName));
            }

            return store;
        }

        private static string Value(string path, string column)
        {
            DataTable table = ControlFile(path).GetTable(CompanyTable, false);
            if (table == null || table.Rows.Count == 0)
            {
                return string.Empty;
            }

            return Convert.ToString(table.Rows[0][column]);
        }

        private static void Write(string path, string column, string value)
        {
            CompanyStore store = ControlFile(path);
            DataTable table = store.GetTable(CompanyTable, true);
            if (table.Rows.Count == 0)
            {
                DataRow row = table.NewRow();
                foreach (DataColumn each in table.Columns)
                {
                    row[each] = string.Empty;
                }

                table.Rows.Add(row);
            }

            table.Rows[0][column] = value ?? string.Empty;
            store.Save(table);
        }
    }
}
