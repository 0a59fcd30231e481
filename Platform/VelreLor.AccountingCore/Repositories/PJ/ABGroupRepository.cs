using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The Address Book groups: contacts of table ABM_MASTER_CONTACT that hold group members.
    /// </summary>
    public class ABGroupRepository : PervasiveRepository<ABGroup, ABGroupKey>, IABGroupRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(ABGroup), "ABM_MASTER_CONTACT")
            .Key("CTID", "PrimaryKey.Contact_ID");

        /// <summary>Opens the table in the host's data folder.</summary>
        public ABGroupRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }
    }
}
