using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The file locations of the company's control file (table CTL_TS_FILE_LOCATIONS): a file type, whether its
    /// files are asked for by name, and their folder.
    /// </summary>
    public class CtlFileLocationsRepository : PervasiveRepository<CtlFileLocations, CtlFileLocationsKey>, ICtlFileLocationsRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(CtlFileLocations), "CTL_TS_FILE_LOCATIONS")
            .Key("FILEABR", "PrimaryKey.file_abbreviation")
            .Column("FILEABR", "file_abbreviation")
            .Column("ASKNAME", "ask_name");

        /// <summary>Opens the table in the host's data folder.</summary>
        public CtlFileLocationsRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Whether the location of a key (a <see cref="CtlFileLocationsKey"/>) exists.</summary>
        public bool Exists(object key)
        {
            return base.Exists((CtlFileLocationsKey)key);
        }

        /// <summary>Removes the location of a key (a <see cref="CtlFileLocationsKey"/>).</summary>
        public void Remove(object key)
        {
            base.Remove((CtlFileLocationsKey)key);
        }
    }
}
