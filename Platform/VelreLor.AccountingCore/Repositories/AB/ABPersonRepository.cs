using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The Address Book persons of table ABM_MASTER_PERSON.
    /// </summary>
    public class ABPersonRepository : PervasiveRepository<ABPerson, ABPersonKey>, IABPersonRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(ABPerson), "ABM_MASTER_PERSON")
            .Key("PCTID", "Contact_ID")
            .Column("PNAME", "Person_Name")
            .Column("PSORTAS", "Sort_As")
            .Column("PEMAIL", "Email_Address")
            .Column("PSNDVIA", "Send_Via");

        /// <summary>Opens the table in the host's data folder.</summary>
        public ABPersonRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The person, or null.</summary>
        public ABPerson Get(string contactId)
        {
            return Get(new ABPersonKey { Contact_ID = contactId });
        }
    }
}
