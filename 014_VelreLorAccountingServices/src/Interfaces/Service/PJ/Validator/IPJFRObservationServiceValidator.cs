using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.MvvmInfrastructure.MessagingInfra;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Interface for PJF Observation Service Validator. 
    /// </summary>
    public interface IPJFRObservationServiceValidator<TEntity, TEntityKey, TEntitySave>
    {
        /// <summary>
        /// Checks if Observation exists using the key and optionally not checking any property other than the key. 
        /// </summary>
        /// <param name="key">Observation key to check if it exists.</param>
        /// <param name="minimumCheck">When true, uses a minimum check to test for existence.</param>
        /// <returns>If it exists, returns the Observation entity from the DB.</returns>
        TEntity Exists(TEntityKey key, bool minimumCheck = false);
        /// <summary>
        /// Validates get for Observation
        /// </summary>
        /// <param name="key">The key.</param>
        void ValidateGet(TEntityKey key);
        /// <summary>
        /// Validates get list for Observation
        /// </summary>
        /// <param name="observationListDTO">Observation List DTO</param>
        void ValidateGetList(PJFObservationListDTO observationListDTO);
        /// <summary>
        /// Validates remove for Observation
        /// </summary>
        /// <param name="observationDeleteDTO">Observation Delete DTO</param>
        void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO);
        /// <summary>
        /// Gets a list of properties to not validate when unchanged.
        /// </summary>
        IReadOnlyCollection<string> PropertiesToNotValidateWhenUnchanged();
        /// <summary>
        /// Validates save for Observation
        /// </summary>
        /// <param name="fullEntity"></param>
        void ValidateSave(TEntitySave fullEntity);
        /// <summary>
        /// Validates save for Observation when DPP is enabled.
        /// </summary>
        /// <param name="fullEntity"></param>
        /// <param name="dbEntity"></param>
        void ValidateSaveForDpp(TEntitySave fullEntity, TEntity dbEntity);
    }
}
