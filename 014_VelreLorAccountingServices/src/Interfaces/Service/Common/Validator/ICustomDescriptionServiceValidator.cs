/*
 * Declares validation of a custom labels request that returns a sequence of strings.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.Common.Validator
{
    public interface ICustomDescriptionServiceValidator
    {
        IEnumerable<string> ValidateCustomLabels(CustomLabelsDTO request);
    }
}
