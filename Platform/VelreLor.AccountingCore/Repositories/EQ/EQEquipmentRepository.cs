using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The equipment of table EQM_MASTER_EQUIPMENT.
    /// </summary>
    public class EQEquipmentRepository : PervasiveRepository<EQEquipment, EQEquipmentKey>, IEQEquipmentRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(EQEquipment), "EQM_MASTER_EQUIPMENT")
            .Key("EQUIP", "PrimaryKey.Equipment")
            .Column("EQUIP", "Equipment")
            .Column("EDESC", "Description");

        /// <summary>Opens the table in the host's data folder.</summary>
        public EQEquipmentRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The field definition of the column that holds a member.</summary>
        public FieldDef GetFieldDef(string member)
        {
            return FieldLengths.Def(ColumnMap, member);
        }
    }
}
