/*
 * Returns the equipment list exactly as the repository gives it, with the repository resolved once
 * from the Unity container at construction.
 */
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SUDA.dbo;
using Unity;
using VelreLor.AccountingCore.SecurityHelpers;
using System.Collections.Generic;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services
{
    public class EQEquipmentListSQLService : IEQEquipmentListSQLService
    {
        private IEQEquipmentListSQLRepository _repository;

        public EQEquipmentListSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IEQEquipmentListSQLRepository>();
        }

       public IEnumerable<EQM_MASTER__EQUIPMENT_FORLIST> GetList()
        {
            // No filtering, paging or validation happens at this layer.
            return _repository.GetList();
        }      
    }
}
