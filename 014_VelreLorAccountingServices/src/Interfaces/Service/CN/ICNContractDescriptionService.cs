/*
 * Adds to string-keyed CRUD over contract descriptions a lookup that returns the description text
 * for a contract.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.CN
{
    public interface ICNContractDescriptionService : ICRUDService<CNContractDescription, string>
    {
        string GetContractDescriptionByContract(string contract);
    }
}
