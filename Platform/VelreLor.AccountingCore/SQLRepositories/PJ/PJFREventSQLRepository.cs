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
    /// The replica views of the event observations of field reports.
    /// </summary>
    public class PJFREventSQLRepository : FieldReportObservationSQLRepository<PJFREvent, PJFREventKey>, IPJFREventSQLRepository
    {
        /// <summary>Reads the observations of the host's data folder.</summary>
        public PJFREventSQLRepository(IVirtualDataFolder dataFolder)
            : base(new PJFREventRepository(dataFolder), dataFolder)
        {
        }

        /// <summary>A page of a field report's event observations.</summary>
        public PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO request)
        {
            return new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.EnhancedList { list = List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>(request, e => Contacts.GetContactsByEventIndex(e.Event_Index).FirstOrDefault()) };
        }
    }
}
