/*
 * Declares saving an ABContactFull as either a person or a company, each returning the entity,
 * plus lookup by contact ID.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.AB
{
    public interface IABContactService
    {
        ABContactFull SavePerson(ABContactFull entity);
        ABContactFull SaveCompany(ABContactFull entity);
        ABContactFull Get(string contact_id);
    }
}
