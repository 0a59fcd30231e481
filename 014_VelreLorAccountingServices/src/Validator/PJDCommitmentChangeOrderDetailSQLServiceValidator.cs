/*
 * Checks a commitment change order detail search request before it is used, throwing a
 * ValidationException at the first problem found rather than collecting errors. The request must
 * be non-null, and its commitmentCOIndex, Skip and Take must each be zero or more.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Validate the data for the PJDCommitmentChangeOrderDetail operation requests
    /// </summary>
    public class PJDCommitmentChangeOrderDetailSQLServiceValidator : IPJDCommitmentChangeOrderDetailSQLServiceValidator
    {
        /// <summary>
        /// To validate PJDCommitmentChangeOrderDetailListSearchDTO 
        /// </summary>
        /// <param name="dto">PJDCommitmentChangeOrderDetailListSearchDTO</param>
        public void ValidateSearch(PJDCommitmentChangeOrderDetailListSearchDTO dto)
        {
            if (dto == null)
            {
                throw new ValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "JCMCommitmentItemSearchDTO"));
            }

            // The checks run in this order and stop at the first failure, and zero passes every
            // range check. The message is formatted with the offending value itself, so a Skip of
            // -5 reports -5 rather than a field name.
            if (dto.commitmentCOIndex < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, dto.commitmentCOIndex));
            }

            if (dto.Skip < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, dto.Skip));
            }

            if (dto.Take < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, dto.Take));
            }
        }
    }
}
