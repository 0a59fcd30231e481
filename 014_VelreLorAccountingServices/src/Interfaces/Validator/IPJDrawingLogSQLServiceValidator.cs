/*
 * Validates a drawing log list request and returns any problems as a sequence of message strings
 * to the caller.
 */
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	/// <summary>
	/// Drawing Log input validator
	/// </summary>
	public interface IPJDrawingLogSQLServiceValidator
	{
		IEnumerable<string> ValidateGetList(DrawingLogListDTO request);
	}
}
