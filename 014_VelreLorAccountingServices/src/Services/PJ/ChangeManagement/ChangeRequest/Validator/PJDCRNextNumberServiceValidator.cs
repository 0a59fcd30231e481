/*
 * Checks a job index before a change request number is produced. A value below 1 is rejected as
 * invalid, and an index the job SQL service reports as absent raises ItemNotFoundException.
 */
using Unity;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Interfaces.Services;
using ValidationMessages = VelreLor.AccountingServices.Properties.ValidationMessages;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator
{
    public class PJDCRNextNumberServiceValidator : IPJDCRNextNumberServiceValidator
    {
        private readonly IUnityContainer _container;

        public PJDCRNextNumberServiceValidator(IUnityContainer container)
        {
            _container = container;
        }

        public void ValidateJob(double jobIndex)
        {
            // Fractional values are compared as given, so 0.5 fails this test while 1.5 goes on to
            // the existence lookup.
            if (jobIndex < 1)
            {
                // The first two exception arguments are empty strings; only the third carries the
                // message.
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, nameof(jobIndex)));
            }
            if (!_container.Resolve<IPJMJobSQLService>().CheckIfJobExist(jobIndex))
            {
                throw new ItemNotFoundException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidJob1, jobIndex));
            }
        }
    }
}
