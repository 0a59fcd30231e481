using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The addresses of the Address Book companies and persons, table ABM_MASTER_COMPANY_PERSON_ADDRESS.
    /// </summary>
    public class ABCompanyPersonAddressRepository : PervasiveRepository<ABCompanyPersonAddress, ABCompanyPersonAddressKey>, IABCompanyPersonAddressRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(ABCompanyPersonAddress), "ABM_MASTER_COMPANY_PERSON_ADDRESS")
            .Key("ACTID", "Contact_ID")
            .Key("ATYPE", "Address_Type")
            .Column("AADDR1", "Address_1")
            .Column("AADDR2", "Address_2")
            .Column("AADDR3", "Address_3")
            .Column("AADDR4", "Address_4")
            .Column("ACITY", "City")
            .Column("ASTATE", "State")
            .Column("AZIP", "Postal_Code")
            .Column("ACNTRY", "Country");

        /// <summary>Opens the table in the host's data folder.</summary>
        public ABCompanyPersonAddressRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Adds an address.</summary>
        public void Add(object address)
        {
            base.Add((ABCompanyPersonAddress)address);
        }

        /// <summary>The addresses of a contact.</summary>
        public IEnumerable<ABCompanyPersonAddress> GetByContactID(object contactId)
        {
            return Where(a => PervasiveTable.SameValue(a.Contact_ID, contactId));
        }
    }
}
