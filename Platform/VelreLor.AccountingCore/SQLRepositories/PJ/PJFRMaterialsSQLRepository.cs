using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica views of the material observations of field reports.
    /// </summary>
    public class PJFRMaterialsSQLRepository : FieldReportObservationSQLRepository<PJFRMaterial, PJFRMaterialKey>, IPJFRMaterialsSQLRepository
    {
        /// <summary>Reads the observations of the host's data folder.</summary>
        public PJFRMaterialsSQLRepository(IVirtualDataFolder dataFolder)
            : base(new PJFRMaterialRepository(dataFolder), dataFolder)
        {
        }

        /// <summary>A page of a field report's material observations.</summary>
        public PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO request)
        {
            return new PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.EnhancedList { list = List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>(request, e => Contacts.GetContactsByMaterialIndex(e.Material_Index).FirstOrDefault()) };
        }
    }
}
