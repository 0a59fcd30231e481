/*
 * Declares validation of a prefill email request and of email data, each returning a sequence of
 * strings.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.Common.Validator
{
    public interface IEmailServiceValidator
    {
        IEnumerable<string> ValidateEmailEntity(PrefillEmailDTO entity);

        IEnumerable<string> ValidateEmailData(EmailDTO emailData);
    }
}
