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
    /// The replica views of the equipment observations of field reports.
    /// </summary>
    public class PJFREquipmentSQLRepository : FieldReportObservationSQLRepository<PJFREquipment, PJFREquipmentKey>, IPJFREquipmentSQLRepository
    {
        /// <summary>Reads the observations of the host's data folder.</summary>
        public PJFREquipmentSQLRepository(IVirtualDataFolder dataFolder)
            : base(new PJFREquipmentRepository(dataFolder), dataFolder)
        {
        }

        /// <summary>A page of a field report's equipment observations.</summary>
        public PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO request)
        {
            return new PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.EnhancedList { list = List<PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT>(request, e => Contacts.GetContactByEquipmentIndex(e.Equipment_Index)) };
        }

        /// <summary>The equipment observations of a (previous) field report, to prefill another from.</summary>
        public PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFREquipmentListDTO request)
        {
            return new PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.EnhancedList { list = List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS>(request, null) };
        }
    }
}
