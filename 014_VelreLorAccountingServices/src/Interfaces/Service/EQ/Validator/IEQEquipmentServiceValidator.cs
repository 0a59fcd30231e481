/*
 * Builds on the generic EQ validator for equipment list entities and adds an existence check on an
 * equipment string, which returns a sequence of strings.
 */
using VelreLor.AccountingServices.Interfaces.Service.EQ.Validator;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.EQ.Validator
{
    public interface IEQEquipmentServiceValidator : IEQValidator<EQEquipmentList, EQEquipmentListKey>
    {
        IEnumerable<string> Exists(string equipment);
    }
}
