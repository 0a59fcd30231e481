namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;

    /// <summary>
    /// interface for the addon service validator
    /// </summary>
    public interface IPJDAddOnServiceValidator
    {
        /// <summary>
        /// Returns the change request that owns the add-on being deleted.
        /// </summary>
        PJChangeRequest ValidateDeleteAddOnGridLineRequest(PJCRDeleteAddOnDTO request);

        /// <summary>
        /// method for validating add on save requests
        /// </summary>
        /// <param name="request">add on save dto</param>
        void ValidateSaveAddOnGridLineRequest(PJDCRAddOnGridLineDTO request);

        /// <summary>
        /// Turns a message into the text shown to the user.
        /// </summary>
        string UserFacingErrorMessage(string message);
    }
}
