using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    /// <summary>
    /// IPJDCRSaveChangeRequestTabServiceValidator: the members the services of part 014 call.
    /// </summary>
    public interface IPJDCRSaveChangeRequestTabServiceValidator
    {
        /// <summary>Member the callers use.</summary>
        void Validate(PJDBaseChangeRequestDTO p0);
    }
}
