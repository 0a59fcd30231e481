/*
 * Validates RFI list and count requests; both checks return sequences of message strings.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IPJRFISQLServiceValidator
	{
		IEnumerable<string> ValidateGet(RFIListDTO request);

		IEnumerable<string> ValidateCount(PJRFICountDTO request);
	}
}
