/*
 * Declares creation of property metadata as a dictionary keyed by string.
 */
using VelreLor.AccountingCore.Metadata;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.Common.MetaData
{
    public interface IMetaDataService
    {
        Dictionary<string, PropertyMetadata> CreateMetadata();
    }
}
