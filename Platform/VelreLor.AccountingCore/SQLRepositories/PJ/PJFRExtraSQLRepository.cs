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
    /// The replica views of the extra work observations of field reports.
    /// </summary>
    public class PJFRExtraSQLRepository : FieldReportObservationSQLRepository<PJFRExtra, PJFRExtraKey>, IPJFRExtraSQLRepository
    {
        /// <summary>Reads the observations of the host's data folder.</summary>
        public PJFRExtraSQLRepository(IVirtualDataFolder dataFolder)
            : base(new PJFRExtraRepository(dataFolder), dataFolder)
        {
        }

        /// <summary>A page of a field report's extra work observations.</summary>
        public PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO request)
        {
            return new PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList { list = List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>(request, e => Contacts.GetContactByExtraIndex(e.Extra_Index)) };
        }
    }
}
