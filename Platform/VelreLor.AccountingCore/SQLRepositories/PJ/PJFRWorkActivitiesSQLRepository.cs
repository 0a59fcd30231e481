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
    /// The replica views of the work activity observations of field reports.
    /// </summary>
    public class PJFRWorkActivitiesSQLRepository : FieldReportObservationSQLRepository<PJFRWorkActivities, PJFRWorkActivitiesKey>, IPJFRWorkActivitiesSQLRepository
    {
        /// <summary>Reads the observations of the host's data folder.</summary>
        public PJFRWorkActivitiesSQLRepository(IVirtualDataFolder dataFolder)
            : base(new PJFRWorkActivitiesRepository(dataFolder), dataFolder)
        {
        }

        /// <summary>A page of a field report's work activity observations.</summary>
        public PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.EnhancedList GetList(PJFRObservationListDTO request)
        {
            return new PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.EnhancedList { list = List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>(request, e => Contacts.GetContactByWorkActivitiesIndex(e.Wrk_Activity_Index)) };
        }

        /// <summary>The work activity observations of a (previous) field report, to prefill another from.</summary>
        public PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRWorkActivitiesListDTO request)
        {
            return new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList { list = List<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>(request, null) };
        }
    }
}
