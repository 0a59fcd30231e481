using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.DTO;
using VelreLor.AccountingServices.Services.Common.MetaData;

namespace VelreLor.AccountingServices.Interfaces.Services.Common
{
    /// <summary>
    /// Column metadata lookups keyed by DppSQLMetaDataService aliases; the same shape as the master
    /// metadata service but a separate alias set.
    /// </summary>
    public interface IDppSQLMetaDataService
    {
        /// <summary>
        /// Gets the <see cref="PropertyMetadata"/> dictionary representation of a given
        /// <see cref="DppSQLMetaDataService.DppMetaDataAlias"/>.
        /// </summary>
        /// <param name="metadataGroupAlias">The <see cref="DppSQLMetaDataService.DppMetaDataAlias"/> to get the dictionary for.</param>
        /// <returns>The Dictionary representation of that <see cref="DppSQLMetaDataService.DppMetaDataAlias"/>.</returns>
        IDictionary<string, PropertyMetadata> GetMetadataForGroup(DppSQLMetaDataService.DppMetaDataAlias metadataGroupAlias);

        /// <summary>
        /// Gets set of <see cref="PropertyMetadataList" /> that represents the given list of Metadata Aliases.
        /// </summary>
        /// <param name="metadataAliases">The list of Metadata groups to get.</param>
        /// <returns>An enumerable of <see cref="PropertyMetadataList" />, one instance for each
        /// distinct column name, containing the configured properties.</returns>
        IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<DppSQLMetaDataService.DppMetaDataAlias> metadataAliases);

        /// <summary>
        /// Gets set of <see cref="PropertyMetadataList" /> that represents the given list of Metadata Alias names.
        /// </summary>
        /// <param name="metadataAliasNames">The list of Metadata alias names to get.</param>
        /// <returns>An enumerable of <see cref="PropertyMetadataList" />, one instance for each
        /// distinct column name, containing the configured properties.</returns>
        IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<string> metadataAliasNames);
    }
}
