/*
 * Reads vendors through a repository. GetList turns each record into a slim id and name item, and
 * GetVendor validates the id, loads one vendor and rejects missing, inactive or credit card
 * vendors with a plain Exception whose message names the problem.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingSQLRepositories;

namespace VelreLor.AccountingServices.Services
{
	public class APVendorSQLService : IAPVendorSQLService
	{
		private IAPVendorSQLRepository _repository;
		/// <summary>
		/// Compared exactly, case included, against vendor.Type; a type spelled any other way
		/// passes the check.
		/// </summary>
		private const string CreditCardVendor = "Credit card Vendor";

		public APVendorSQLService(IAPVendorSQLRepository repository)
		{
			_repository = repository;
		}

		/// <summary>
		/// Get a list of vendors.
		/// </summary>
		/// <returns>Vendor list</returns>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public IEnumerable<APVendorForList> GetList()
		{
			var vendors = _repository.GetList();
			var returnList = new List<APVendorForList>();

			// Keeps the repository's order; an empty repository result gives an empty list.
			vendors.ForEach(v =>
			{
				returnList.Add(new APVendorForList
				{
					VendorId = v.Vendor,
					VendorName = v.Name
				});
			});

			return returnList;
		}

		/// <summary>
		/// Get the Vendor business entity using the given vendor id.
		/// </summary>
		/// <param name="vendorId">Vendor id.</param>
		/// <returns>Vendor.</returns>
		[SageRequiredPermission(Task = "MP > Field Reports")]
		public APVendor GetVendor(string vendorId)
		{
			// Runs before any repository call, so a blank or over-long id never reaches the
			// repository.
			ValidateVendorId(vendorId);

			var vendor = new APVendor();

			try
			{
				vendor = _repository.GetVendor(vendorId);
			}
			catch (Exception ex)
			{
				// Repository failures are rethrown as a new Exception carrying only the original
				// message.
				throw new Exception(ex.Message);
			}

			if (vendor == null)
			{
				throw new Exception(string.Format(CultureInfo.CurrentCulture, "Vendor {0} does not exist.", vendorId));
			}

			// The checks run in order: missing, then inactive, then credit card type, so only the
			// first failing rule is reported.
			if (vendor.Inactive)
			{
				throw new Exception(string.Format(CultureInfo.CurrentCulture, "Vendor {0} is inactive.", vendorId));
			}

			if (vendor.Type == CreditCardVendor)
			{
				throw new Exception("Credit Card vendors cannot be used with this task.");
			}

			return vendor;
		}

		/// <summary>
		/// Check for valid vendor id format.
		/// </summary>
		/// <param name="vendorId">Vendor id.</param>
		private void ValidateVendorId(string vendorId)
		{
			if (string.IsNullOrEmpty(vendorId))
			{
				throw new Exception("The Vendor ID is blank.");
			}

			// Ten characters is the longest accepted id; for example, an 11-character id is
			// rejected here.
			if (vendorId.Length > 10)
			{
				throw new Exception("The Vendor ID is too long.");
			}
		}
	}
}
