using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the AP vendors from the replica.
    /// </summary>
    public class APVendorSQLRepository : ReplicaRepository, IAPVendorSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public APVendorSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>Every vendor, by code.</summary>
        public List<APM_MASTER__VENDOR_Thin> GetList()
        {
            return Read<APM_MASTER__VENDOR_Thin>(v => true).OrderBy(v => v.Vendor).ToList();
        }

        /// <summary>The vendor with the code, or null when there is none.</summary>
        public APVendor GetVendor(string vendorId)
        {
            return AcctgInfrastructure.Repositories.APVendorRepository.Get(Database, vendorId);
        }
    }
}
