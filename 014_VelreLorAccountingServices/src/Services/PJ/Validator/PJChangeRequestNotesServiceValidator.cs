/*
 * Checks a notes-save DTO before it is saved and throws ValidationException at the first failing
 * rule. The rules run in order: null DTO, change request index below 1, null notes, then missing
 * timestamp.
 */
using System.Globalization;
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    public class PJChangeRequestNotesServiceValidator : IPJChangeRequestNotesServiceValidator
    {

        public PJChangeRequestNotesServiceValidator(IUnityContainer container)
        {
            Container = container;
        }

        protected IUnityContainer Container { get; }

        public void ValidateSave(PJDCRChangeRequestNotesSaveDTO notesSaveDTO)
        {
            if (notesSaveDTO == null)
            {
                // nameof of the type puts "PJDCRChangeRequestNotesSaveDTO" into the null message.
                throw new ValidationException(string.Format(
                    CultureInfo.InvariantCulture,
                    ValidationMessages.NullInvalid,
                    nameof(PJDCRChangeRequestNotesSaveDTO)));
            }

            // Only the range is checked; this does not look up whether the change request exists.
            if (notesSaveDTO.ChangeRequestIndex < 1)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(
                    CultureInfo.InvariantCulture,
                    ValidationMessages.InvalidChangeRequest));
            }

            // Only null is rejected, so an empty notes string passes.
            if (notesSaveDTO.Notes == null)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.InvariantCulture,
                    ValidationMessages.NullInvalid,
                    nameof(notesSaveDTO.Notes)));
            }

            if (!notesSaveDTO.DateTimeStamp.HasValue)
            {
                throw new ValidationException(string.Format(
                    CultureInfo.InvariantCulture,
                    ValidationMessages.NullInvalid,
                    nameof(notesSaveDTO.DateTimeStamp)));
            }
        }
    }
}
