/*
 * Declares subcontractor hours checks for get, save and removal, plus an existence check that
 * returns the entity.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.MessagingInfra;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRSubcontractorHrsWorkedFullServiceValidator
    {
        PJFRSubcontractorHrsWorked Exists(PJFRSubcontractorHrsWorkedKey key);
        void ValidateGet(PJFRSubcontractorHrsWorkedKey key);
        /// <summary>
        /// Removal takes a bare double index, unlike get, which takes a key.
        /// </summary>
        void ValidateRemove(double subcontractorHrsWorkedIndex);
        void ValidateSave(PJFRSubcontractorHrsWorked entity);
    }
}
