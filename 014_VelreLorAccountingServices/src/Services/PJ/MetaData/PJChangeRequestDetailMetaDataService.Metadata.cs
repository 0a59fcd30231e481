using System.Collections.Generic;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Services.Common.MetaData;

namespace VelreLor.AccountingServices.Services.PJ.MetaData
{
    /// <summary>
    /// The metadata of the change request detail fields, as the change request validators ask for it.
    /// </summary>
    public partial class PJChangeRequestDetailMetaDataService
    {
        /// <summary>
        /// Returns the metadata of the change request detail fields, keyed by property name, from the
        /// metadata group of the SQL metadata service.
        /// </summary>
        public Dictionary<string, PropertyMetadata> CreateMetadata()
        {
            return new Dictionary<string, PropertyMetadata>(_masterSqlMetaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.ChangeRequestDetail));
        }
    }
}
