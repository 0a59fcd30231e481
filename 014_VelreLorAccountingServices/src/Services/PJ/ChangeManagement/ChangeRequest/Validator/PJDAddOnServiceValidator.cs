/*
 * Checks requests that delete or save add-on grid lines before they are acted on, throwing instead
 * of returning an error flag. Each public entry point first rejects a null request, then validates
 * the add-on and then its parent change request. Each of those checks runs the same three steps:
 * the index must be at least 1, the row must exist in its repository, and the stored DateTimeStamp
 * must equal the one the caller sent. A mismatched stamp raises ConcurrencyException, so the
 * caller is working from a stale copy. Failures surface as ValidationException,
 * ItemNotFoundException or ConcurrencyException, with messages built from the ValidationMessages
 * format strings.
 */
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Properties;
using System;
using System.Globalization;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator
{
    public class PJDAddOnServiceValidator: IPJDAddOnServiceValidator
    {
        private readonly IPJDAddOnRepository _pjdAddOnRepository;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        protected IUnityContainer Container { get; }
        /// <summary>
        /// Both repositories are resolved once here and reused for every call, while the custom
        /// description service is resolved per call in UserFacingErrorMessage.
        /// </summary>
        public PJDAddOnServiceValidator(IUnityContainer container)
        {
            Container = container;
            _pjdAddOnRepository = Container.Resolve<IPJDAddOnRepository>();
            _pjChangeRequestRepository = Container.Resolve<IPJChangeRequestRepository>();
        }



        #region IPJDAddOnServiceValidator
        /// <summary>
        /// Returns the validated parent change request so the caller does not need to load it
        /// again.
        /// </summary>
        public PJChangeRequest ValidateDeleteAddOnGridLineRequest(PJCRDeleteAddOnDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(String.Format(CultureInfo.CurrentCulture,
                   ValidationMessages.NullInvalid,
                   nameof(request)));
            }

            ValidateDto(request);

            // The change request index comes from the stored add-on, not from the request. A
            // delete can therefore only be validated against the add-on's real parent.
            var addOn = ValidateAddOn(request.AddOnIndex, request.AddOnDateTimeStamp);
            return ValidateChangeRequest(addOn.Change_Request_Index, request.ChangeRequestDateTimeStamp);

        }

        /// <summary>
        /// Validates if the save addon gridLine request is valid
        /// Validates both if the addon and it's parent changeRequest exists and have a correct timestamp
        /// </summary>
        /// <param name="request"></param>
        public void ValidateSaveAddOnGridLineRequest(PJDCRAddOnGridLineDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(String.Format(CultureInfo.CurrentCulture,
                   ValidationMessages.NullInvalid,
                   nameof(request)));
            }
            ValidateDto(request);
            //If we are trying to save an existing row, we should validate both SourceDocument and SourceDocument timestamp
            if (request.Addon_Index > 0)
            {
                // An Addon_Index of 0 or below is treated as a new row and skips the add-on checks
                // entirely. A value such as 0.5 passes the > 0 test but then fails
                // ValidateAddOnIndex, because that check requires at least 1.
                ValidateAddOn(request.Addon_Index, request.AddOn_DateTimeStamp);
            }
            // The parent change request is checked for new and existing rows alike, so a save
            // always needs a valid change request index and timestamp.
            ValidateChangeRequest(request.Change_Request_Index, request.CR_DateTimeStamp);
        }
        /// <summary>
        /// This will apply any custom description needed into the message parameter (like Phase and WBS custom descriptions)
        /// For the descriptions that are null or empty, this will display other name
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public string UserFacingErrorMessage(string message)
        {
            // The service is resolved on every call rather than held in a field like the
            // repositories.
            var customDescriptionService = Container.Resolve<ICustomDescriptionService>();
            message = string.Format(
                CultureInfo.CurrentCulture,
                message.ApplyCustomDescriptions(customDescriptionService));
            return message;
        } 
        #endregion

        #region Private Methods
        /// <summary>
        /// The order of steps matters: the cheap index check runs before the repository lookup, and
        /// the timestamp is compared only once the row is known to exist.
        /// </summary>
        private PJChangeRequest ValidateChangeRequest(double crIndex, DateTime crTimeStamp)
        {
            ValidateChangeRequestIndex(crIndex);
            var cr = ValidateChangeRequestExistence(crIndex);
            ValidateChangeRequestTimeStamp(crTimeStamp, cr);
            return cr;
        }
        private void ValidateChangeRequestTimeStamp(DateTime crTimeStamp, PJChangeRequest changeRequest)
        {
            // DateTime inequality compares ticks only and ignores Kind, so a value that is one
            // tick off still counts as a concurrency conflict.
            if (changeRequest.DateTimeStamp != crTimeStamp)
            {
                // The message identifies the change request by its Number. When Number is null or
                // empty it falls back to the index in invariant culture, so index 42 appears as
                // "42".
                var errorMessage =
                    string.Format(
                        CultureInfo.InvariantCulture,
                        ValidationMessages.CRConcurrencyError,
                        string.IsNullOrEmpty(changeRequest.Number)
                            ? changeRequest.Change_Request_Index.ToString(CultureInfo.InvariantCulture)
                            : changeRequest.Number);
                // Only the change request conflict message passes through UserFacingErrorMessage;
                // the add-on conflict message is thrown as formatted.
                throw new ConcurrencyException(UserFacingErrorMessage(errorMessage));
            }
        }
        private PJChangeRequest ValidateChangeRequestExistence(double crIndex)
        {
            var existingCR = _pjChangeRequestRepository.Get(
                            new PJChangeRequestKey()
                            {
                                Change_Request_Index = crIndex
                            });
            // A missing row is reported with the literal label "Change request" and the index the
            // caller asked for.
            if (existingCR == null)
            {

                throw new  ItemNotFoundException(string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.GenericNotFound, "Change request",
                       crIndex));
            }
            return existingCR;
        }
        /// <summary>
        /// Mirrors ValidateChangeRequest for add-ons and returns the loaded entity so its
        /// Change_Request_Index can be used afterwards.
        /// </summary>
        private PJDAddOn ValidateAddOn(double addOnIndex, DateTime addOnTimeStamp)
        {
            ValidateAddOnIndex(addOnIndex);
            var addOn = ValidateAddOnExistence(addOnIndex);
            ValidateAddOnTimeStamp(addOn, addOnTimeStamp);
            return addOn;
        }
        private static void ValidateAddOnTimeStamp(PJDAddOn addOn, DateTime addOnTimeStamp)
        {
            if (addOn.DateTimeStamp != addOnTimeStamp)
            {
                throw new  ConcurrencyException(string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.AddOnConcurrencyError,
                       addOn.Addon_Index));
            }
        }
        private PJDAddOn ValidateAddOnExistence(double addOnIndex)
        {
            var addOn = _pjdAddOnRepository.Get(
                                          new PJDAddOnKey()
                                          {
                                              Addon_Index = addOnIndex
                                          });
            if (addOn == null)
            {
                throw new ItemNotFoundException(string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.GenericNotFound, "AddOn",
                       addOnIndex));
            }
            return addOn;
        }
        private static void ValidateAddOnIndex(double addOnIndex)
        {
            // The index is a double, so the test rejects 0, negative values and fractions below 1,
            // such as 0.9, while 1.0 passes.
            if (addOnIndex < 1)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.InvalidGeneric, "AddOn Index"));
            }
        }
        private static void ValidateChangeRequestIndex(double changeRequestIndex)
        {
            if (changeRequestIndex < 1)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.InvalidGeneric, "Change Request Index"));
            }
        }
        /// <summary>
        /// Throws with the DTO's type name rather than the parameter name, which distinguishes this
        /// message from the one raised in the public methods.
        /// </summary>
        private static void ValidateDto<T>(T request)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.NullInvalid,
                       typeof(T).Name));
            }
        } 
        #endregion
    }
}
