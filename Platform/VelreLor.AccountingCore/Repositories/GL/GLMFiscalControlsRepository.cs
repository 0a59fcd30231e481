using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The GL fiscal controls (table GLM_MASTER_FISCAL_CONTROLS, one row).
    /// </summary>
    public class GLMFiscalControlsRepository : PervasiveRepository<GLMFiscalControls, object>, IGLMFiscalControlsRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(GLMFiscalControls), "GLM_MASTER_FISCAL_CONTROLS")
            .Column("FCLEVEL", "Fiscal_Entity_Level")
            .Column("FCYEAR", "Current_Fiscal_Year");

        /// <summary>Opens the table in the host's data folder.</summary>
        public GLMFiscalControlsRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The fiscal controls; null when the file has none.</summary>
        public GLMFiscalControls Get()
        {
            return GetAll().FirstOrDefault();
        }
    }
}
