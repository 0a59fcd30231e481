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
    /// The replica views of the visitor observations of field reports.
    /// </summary>
    public class PJFRVisitorSQLRepository : FieldReportObservationSQLRepository<PJFRVisitor, PJFRVisitorKey>, IPJFRVisitorSQLRepository
    {
        /// <summary>Reads the observations of the host's data folder.</summary>
        public PJFRVisitorSQLRepository(IVirtualDataFolder dataFolder)
            : base(new PJFRVisitorRepository(dataFolder), dataFolder)
        {
        }

        /// <summary>A page of a field report's visitor observations.</summary>
        public PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO request)
        {
            return new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.EnhancedList { list = List<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS>(request, null) };
        }
    }
}
