using VelreLor.AccountingCore.BusinessEntity;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// AP Vendor Service
    /// </summary>
    public interface IAPVendorSQLService
    {
        /// <summary>
        /// Get AP Vendor List for List View.
        /// </summary>
        /// <returns>AP Vendor List</returns>
        IEnumerable<APVendorForList> GetList();
        /// <summary>
        /// Checks for existence and returns the vendor by id.
        /// </summary>
        /// <param name="vendorId">The vendor id.</param>
        /// <returns>The vendor if valid.</returns>
        APVendor GetVendor(string vendorId);
    }
}
