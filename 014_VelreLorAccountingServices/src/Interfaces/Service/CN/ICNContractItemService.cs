/*
 * Adds to CRUD over contract items, keyed by CNContractItemKey, an add that takes a
 * CNContractItemForAdd DTO.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.CN
{
    public interface ICNContractItemService : ICRUDService<CNContractItem, CNContractItemKey>
    {
        void AddContractItem(CNContractItemForAdd contractItem);
    }
}
