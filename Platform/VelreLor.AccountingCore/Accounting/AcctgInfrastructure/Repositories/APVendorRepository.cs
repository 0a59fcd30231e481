using System;
using System.Data;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Reads the vendors of the accounts payable master file (MASTER.APM) of the session's company.
    /// </summary>
    public class APVendorRepository : IAPVendorRepository
    {
        /// <summary>
        /// The vendor with the given code, or null when there is none.
        /// </summary>
        public APVendor Get(string vendor)
        {
            return Get(ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder, vendor);
        }

        /// <summary>
        /// The vendor with the given code in the company folder's vendor file, or null when there is none.
        /// </summary>
        public static APVendor Get(string companyFolder, string vendor)
        {
            DataRow row = new PervasiveTable(companyFolder, "APM_MASTER_VENDOR", "VVENDOR").Find(vendor);
            if (row == null)
            {
                return null;
            }

            return new APVendor
            {
                Name = ((string)ColumnMap.ConvertValue(row["VNAME"], typeof(string)) ?? string.Empty).TrimEnd(),
                Type = ((string)ColumnMap.ConvertValue(row["VTYPE"], typeof(string)) ?? string.Empty).TrimEnd(),
                Inactive = (bool)ColumnMap.ConvertValue(row["VINACT"], typeof(bool))
            };
        }
    }
}
