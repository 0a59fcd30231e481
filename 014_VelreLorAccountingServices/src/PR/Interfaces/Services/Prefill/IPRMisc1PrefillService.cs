/*
 * Derives the Misc1 string value for the given payroll transaction.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.PR.Interfaces.Services.Prefill
{
	public interface IPRMisc1PrefillService
	{
        string PrefillMisc1(PRTransaction transactionItem);
	}
}
