/*
 * Field report materials lookup: GetList returns material rows with contacts as an enhanced list.
 */
using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
	public interface IPJFRMaterialsSQLService
	{
		PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO dto);
	}
}
