/*
 * Checks a change-request notes save request and passes it to the change-request repository,
 * turning a data-conflict failure into a concurrency error. The constructor resolves the
 * repository and the notes validator from the Unity container once, and later calls reuse them.
 * SaveChangeRequestNotes runs three steps in order: it rejects a null request, calls the
 * validator's ValidateSave, then saves through the repository and returns the repository's output
 * DTO.
 */
using System;
using System.Globalization;

using Unity;

using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using Sage.Data.ELNETIA;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingCore.Models;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Implements IPJChangeRequestNotesService.
    /// </summary>
    public class PJChangeRequestNotesService : IPJChangeRequestNotesService
    {
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJChangeRequestNotesServiceValidator _pjChangeRequestNotesServiceValidator;

        /// <summary>
        /// Constructor to initialize the required properties using IUnity container.
        /// </summary>
        /// <param name="container">Unity container for intialization.</param>

        public PJChangeRequestNotesService(IUnityContainer container)
        {
            // Checked before any Resolve call, so a missing container fails with the parameter
            // name and not with a null dereference.
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }
            _pjChangeRequestRepository = container.Resolve<IPJChangeRequestRepository>();
            _pjChangeRequestNotesServiceValidator = container.Resolve<IPJChangeRequestNotesServiceValidator>();
        }

        /// <summary>
        /// Validates and saves the notes.
        /// </summary>
        /// <param name="notesSaveDTO">notesSaveDTO to be saved.</param>
        /// <returns>notes saved.</returns>
        public PJDCRChangeRequestNotesSaveOutputDTO SaveChangeRequestNotes(PJDCRChangeRequestNotesSaveDTO notesSaveDTO)
        {
            if (notesSaveDTO == null)
            {
                // A null request raises a ValidationException whose message is the NullInvalid
                // text filled with the DTO type name, not an ArgumentNullException.
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJDCRChangeRequestNotesSaveDTO)));
            }

            _pjChangeRequestNotesServiceValidator.ValidateSave(notesSaveDTO);

            try
            {
                return _pjChangeRequestRepository.SaveNotes(notesSaveDTO);
            }
            catch (Exception exception)
            {
                // Only DataConflictWithObjectException is translated, and the new
                // ConcurrencyException carries just its message.
                if (exception is DataConflictWithObjectException)
                {
                    throw new ConcurrencyException(exception.Message);
                }
                // Any other failure is rethrown with a bare throw, which keeps the original stack
                // trace.
                throw;
            }
        }
    }
}
