/*
 * Throws ArgumentNullException named after parameterName when the parameter is null, and otherwise
 * returns without effect.
 */
using System;

namespace VelreLor.AccountingServices.Helpers
{
	// SaaS[New Class]
	internal static class ValidateParameter
	{
		public static void IsNotNull(object parameter, string parameterName)
		{
			if (parameter is null)
			{
				throw new ArgumentNullException(parameterName);
			}
		}
	}
}
