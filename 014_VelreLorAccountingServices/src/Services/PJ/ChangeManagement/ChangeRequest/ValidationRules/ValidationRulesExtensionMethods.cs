/*
 * Helpers shared by the grid line rules: a test for whether a value is defined in an enum, and a
 * lookup for the category of a lump sum line.
 */
using System;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
	public static class ValidationRulesExtensionMethods
	{
		public static bool HasElement<TElement>(this Type enumType, TElement element)
		{
			// A null or non-enum type gives false rather than an exception.
			if (enumType == null || !enumType.IsEnum)
			{
				return false;
			}

			// Enum.IsDefined throws unless the value has the enum's underlying type, so a short
			// Pricing_Method is converted first, for example the short 2 becomes the int 2 for an
			// int-backed enum.
			object underlyingValue = Convert.ChangeType(element, Enum.GetUnderlyingType(enumType), CultureInfo.InvariantCulture);

			return underlyingValue != null
			       && Enum.IsDefined(enumType, underlyingValue);
		}

		public static string GetLumpSumCategory(this PJDCRPricingGridLineDTO request)
		{
			if (request == null)
			{
				throw new ValidationException(String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request)));
			}
			string category = null;
			// A line that is not priced as a lump sum always gets null, whatever its bucket
			// categories hold.
			if (request.Pricing_Method == (short) PJDChangeRequestPricingMethod.LumpSum)
			{
				// The first non-empty bucket wins, in the order Labor, Material, Subcontract,
				// Other, Equipment, Overhead; if all are empty, the result is null.
				category = new[]
					{
						request.Labor_Category,
						request.Material_Category,
						request.Subcontract_Category,
						request.Other_Category,
						request.Equipment_Category,
						request.Overhead_Category,
					}
					.FirstOrDefault(category1 => !string.IsNullOrEmpty(category1));
			}

			return category;
		}
	}
}
