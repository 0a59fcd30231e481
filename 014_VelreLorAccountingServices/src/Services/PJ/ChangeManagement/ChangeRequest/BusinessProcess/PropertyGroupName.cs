/*
 * Pairs a transaction property's type and group with its reflected PropertyInfo and the handler
 * that processes it; the class has only settable properties and no logic of its own.
 */
using System.Reflection;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Helpers.TransactionPropertyHandlers;


namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
	internal class PropertyGroupName
	{
		internal TransactionPropertyType PropertyType { get; set; }
		internal TransactionGroupType Group { get; set; }
		internal PropertyInfo Property{ get; set; }
		internal ITransactionPropertyHandler Handler { get; set; }
	}
}
