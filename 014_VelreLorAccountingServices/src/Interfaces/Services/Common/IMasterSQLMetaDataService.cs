using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.DTO;
using VelreLor.AccountingServices.Services.Common.MetaData;

namespace VelreLor.AccountingServices.Interfaces.Services.Common
{
    /// <summary>
    /// Column metadata lookups keyed by MasterSQLMetaDataService aliases; kept separate from the
    /// Dpp service because the alias enums differ.
    /// </summary>
    public interface IMasterSQLMetaDataService
    {
        /// <summary>
        /// Gets the <see cref="PropertyMetadata"/> dictionary representation of a given
        /// <see cref="MasterSQLMetaDataService.MetaDataAlias"/>.
        /// </summary>
        /// <param name="metadataGroupAlias">The <see cref="MasterSQLMetaDataService.MetaDataAlias"/> to get the dictionary for.</param>
        /// <returns>The Dictionary representation of that <see cref="MasterSQLMetaDataService.MetaDataAlias"/>.</returns>
        IDictionary<string, PropertyMetadata> GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias metadataGroupAlias);

        /// <summary>
        /// Gets set of <see cref="PropertyMetadataList" /> that represents the given list of Metadata Aliases.
        /// </summary>
        /// <param name="metadataAliases">The list of Metadata groups to get.</param>
        /// <returns>An enumerable of <see cref="PropertyMetadataList" />, one instance for each
        /// distinct column name, containing the configured properties.</returns>
        IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<MasterSQLMetaDataService.MetaDataAlias> metadataAliases);

        /// <summary>
        /// Gets set of <see cref="PropertyMetadataList" /> that represents the given list of Metadata Alias names.
        /// </summary>
        /// <param name="metadataAliasNames">The list of Metadata alias names to get.</param>
        /// <returns>An enumerable of <see cref="PropertyMetadataList" />, one instance for each
        /// distinct column name, containing the configured properties.</returns>
        IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<string> metadataAliasNames);
    }
}
