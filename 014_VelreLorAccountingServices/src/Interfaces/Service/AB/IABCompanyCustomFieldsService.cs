/*
 * Declares add, get, remove and update for company CustomFields records, keyed by a double.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.AB
{
    public interface IABCompanyCustomFieldsService
    {
        void Add(CustomFields entity);
        CustomFields Get(double key);
        void Remove(double key);
        void Update(CustomFields entity);
    }
}
