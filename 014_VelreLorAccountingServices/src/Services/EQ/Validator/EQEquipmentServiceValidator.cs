/*
 * Checks whether an equipment record exists, building on the generic EQ validator, whose
 * constructor builds its metadata from the given metadata service. Exists returns a list of
 * formatted "does not exist" messages, and an empty list means the equipment was found.
 */
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingServices.Interfaces.Service.Common.MetaData;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.EQ.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.EQ.Validator
{
    public class EQEquipmentServiceValidator : EQValidator<EQEquipment, EQEquipmentKey>, IEQEquipmentServiceValidator
    {
        public EQEquipmentServiceValidator(IEQEquipmentRepository repository, IMetaDataService eqEquipmentMetaDataService)
            : base(eqEquipmentMetaDataService, repository)
        {
            // Set once to an empty list; Exists builds and returns its own list rather than
            // filling this one.
            ErrorMessageList = new List<string>();
        }

        public IEnumerable<string> ErrorMessageList { get; }

        public IEnumerable<string> Exists(string equipment)
        {
            var validationList = new List<string>();
            // A null or empty code skips the repository lookup and reports against
            // "EQEquipmentListKey"; a code for which the repository returns no entity reports
            // against "Equipment".
            if (string.IsNullOrEmpty(equipment))
            {
                validationList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist,
                    "EQEquipmentListKey"));
            }
            else if (!IsEntityInDatabase(new EQEquipmentKey { Equipment = equipment }))
            {
                validationList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist,
                    "Equipment"));
            }

            return validationList;
        }
    }
}
