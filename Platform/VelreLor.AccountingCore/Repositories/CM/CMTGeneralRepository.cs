using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The general record of the CM transaction file (table CMT_NEW_SETTINGS, one row).
    /// </summary>
    public class CMTGeneralRepository : PervasiveRepository<CMTGeneral, object>, ICMTGeneralRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(CMTGeneral), "CMT_NEW_SETTINGS")
            .Column("SLASTRUN", "Last_Run")
            .Column("SLASTCDRUN", "Last_Cash_Detail_Run");

        /// <summary>Opens the table in the host's data folder.</summary>
        public CMTGeneralRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The general record (zero counters when the file has none).</summary>
        public ICMTGeneral Get()
        {
            return GetAll().FirstOrDefault() ?? new CMTGeneral();
        }

        /// <summary>Writes the general record, adding it when the file has none.</summary>
        public void Update(ICMTGeneral general)
        {
            if (Table.Rows().Count == 0)
            {
                base.Add((CMTGeneral)general);
            }
            else
            {
                base.Update((CMTGeneral)general);
            }
        }
    }
}
