/*
 * Extends IService with asynchronous methods that add an ABContact and an ABGroup.
 */
using VelreLor.AccountingCore.Entities;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.AB
{
    public interface IABService : IService
    {
        Task AddContactAsync(ABContact contact);
        Task AddGroupAsync(ABGroup group);
    }
}
