using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    ///     Validator service for all lists of subcontractor worked hours.
    /// </summary>
    public class PJFRSubcontractorHrsWorkedListValidator : IPJFRSubcontractorHrsWorkedListValidator
    {
        /// <summary>
        ///     Validates lists of subcontractor work hours.
        ///     It does not validate the items within the list.
        /// </summary>
        /// <param name="entities">The <see cref="PJFRSubcontractorHrsWorked"/> details being validated.</param>
        /// <returns>the errors found</returns>
        public IEnumerable<string> ValidateList(IEnumerable<PJFRSubcontractorHrsWorked> entities)
        {
            // A null list is treated as empty and gives no errors.
            if (entities != null)
            {
                var classifications = new HashSet<string>();
                foreach (PJFRSubcontractorHrsWorked entity in entities)
                {
                    // Null classifications are skipped, so several items may leave it unset. Other
                    // values are compared with the default ordinal comparer, so "A" and "a" are
                    // different.
                    if (entity.FR_Sub_Class != null && !classifications.Add(entity.FR_Sub_Class))
                    {
                        // The scan stops at the first repeat, so the result holds one message
                        // however many repeats there are.
                        return new[] { ValidationMessages.SubcontractorClassificationRepeated };
                    }
                }
            }

            return new string[0];
        }
    }
}
