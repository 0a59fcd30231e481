using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The Address Book companies of table ABM_MASTER_COMPANY.
    /// </summary>
    public class ABCompanyRepository : PervasiveRepository<ABCompany, ABCompanyKey>, IABCompanyRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(ABCompany), "ABM_MASTER_COMPANY")
            .Key("CCTID", "Contact_ID")
            .Column("CNAME", "Company_Name")
            .Column("CSORTAS", "Sort_As")
            .Column("CEMAIL", "Email_Address")
            .Column("CSNDVIA", "Send_Via");

        /// <summary>Opens the table in the host's data folder.</summary>
        public ABCompanyRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Adds a company.</summary>
        public void Add(object company)
        {
            base.Add((ABCompany)company);
        }

        /// <summary>The company, or null.</summary>
        public ABCompany Get(string contactId)
        {
            return Get(new ABCompanyKey { Contact_ID = contactId });
        }
    }
}
