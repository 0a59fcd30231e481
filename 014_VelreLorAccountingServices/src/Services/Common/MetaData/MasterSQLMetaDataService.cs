/*
 * Maps a fixed set of group aliases to lists of SQL table names, then fetches column metadata for
 * those groups through the inherited base-class helpers. Each table-name property builds a new
 * list on every read. MetaDataTableMappings ties each MetaDataAlias to one of those properties and
 * is also rebuilt on every access. GetMetadataForGroup returns one group's columns as a dictionary
 * keyed by column name. The two GetPropertyMetadataList overloads accept aliases as strings or as
 * enum values, merge all their tables into one de-duplicated set for a single fetch, and then
 * split the results back out per alias.
 */
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.Common.MetaData
{
    /// <summary>
    /// Table names and alias mappings live here; the fetching and the conversion to
    /// PropertyMetadata come from SQLMetaDataServiceBase, which does all database access through
    /// the injected description service.
    /// </summary>
    public class MasterSQLMetaDataService : SQLMetaDataServiceBase, IMasterSQLMetaDataService
    {
        #region Constructors

        /// <summary>
        /// The base constructor rejects a null description service through
        /// ValidateParameter.IsNotNull, so an instance cannot exist without one.
        /// </summary>
        public MasterSQLMetaDataService(ISQLCustomDescriptionService sqlCustomDescriptionService) :
            base(sqlCustomDescriptionService)
        {
        }
        #endregion

        #region Table Names

        /// <summary>
        /// Each of these getters returns a freshly allocated list, so a caller that casts the
        /// result back to List and changes it affects only its own copy, not later reads or
        /// MetaDataTableMappings.
        /// </summary>
        public IEnumerable<string> GetABCompanyPersonAddressTables
        {
            get
            {
                return new List<string>(){
                    "ABM_MASTER__COMPANY_PERSON_ADDRESS"
                };
            }
        }

        public IEnumerable<string> GetABCompanyTables
        {
            get
            {
                return new List<string>(){
                "ABM_MASTER__COMPANY"

                };
            }
        }

        public IEnumerable<string> GetABContactTables
        {
            get
            {
                return new List<string>(){
                    "ABM_MASTER__CONTACT"
                };
            }
        }

        public IEnumerable<string> GetABPersonTables
        {
            get
            {
                return new List<string>(){
                    "ABM_MASTER__PERSON"
                };
            }
        }

        /// <summary>
        /// Holds only the field report table; GetPJFRFieldReportFullTables adds the contact table
        /// for callers that also need contact columns.
        /// </summary>
        public IEnumerable<string> GetPJFRFieldReportTables
        {
            get
            {
                return new List<string>(){
                "PJF_FIELDREPORTS__FIELD_REPORT"
            };

            }
        }

        public IEnumerable<string> GetPJAddonMarkupTables
        {
            get
            {
                return new List<string>(){
                "PJD_DOCUMENT__ADDON"
            };

            }
        }

        /// <summary>
        /// The contact table is listed second, so this group's metadata also includes contact
        /// columns alongside the detail columns.
        /// </summary>
        public IEnumerable<string> GetPJChangeRequestDetailTables
        {
            get
            {
                return new List<string>(){
                    "PJD_DOCUMENT__CHANGE_REQUEST_DETAIL",
                    "ABM_MASTER__CONTACT"
                };
            }
        }

        /// <summary>
        /// Like the detail group, this one pulls in ABM_MASTER__CONTACT, so requesting it together
        /// with Field_Report_Full shares one contact fetch.
        /// </summary>
        public IEnumerable<string> GetPJChangeRequestTables
        {
            get
            {
                return new List<string>(){
                    "PJD_DOCUMENT__CHANGE_REQUEST",
                    "ABM_MASTER__CONTACT"
                };
            }
        }

        public IEnumerable<string> GetPJChangeRequestTotalTables
        {
            get
            {
                return new List<string>(){
                    "PJD_DOCUMENT__CHANGE_REQUEST_TOTAL"
                };
            }
        }

        public IEnumerable<string> GetPJDCommitmentChangeOrderDetailTables
        {
            get
            {
                return new List<string>(){
                    "PJD_DOCUMENT__COMMITMENT_CO_DETAIL"
                };
            }
        }

        public IEnumerable<string> GetPJDCommitmentChangeOrderTables
        {
            get
            {
                return new List<string>(){
                    "PJD_DOCUMENT__COMMITMENT_CO"
                };
            }
        }

        public IEnumerable<string> GetPJDChangeOrderTables
        {
            get
            {
                return new List<string>(){
                    "PJD_DOCUMENT__CHANGE_ORDER"
                };
            }
        }

        public IEnumerable<string> GetPJDrawingTables
        {
            get
            {
                return new List<string>(){
                    "PJD_DOCUMENT__DRAWING"
                };
            }
        }

        public IEnumerable<string> GetPJFREquipmentTables
        {
            get
            {
                return new List<string>(){
                    "PJF_FIELDREPORTS__EQUIPMENT"
                };
            }
        }

        public IEnumerable<string> GetPJFREventTables
        {
            get
            {
                return new List<string>(){
                    "PJF_FIELDREPORTS__EVENT"
                };
            }
        }

        public IEnumerable<string> GetPJFRExtraTables
        {
            get
            {
                return new List<string>(){
                    "PJF_FIELDREPORTS__EXTRA"
                };
            }
        }

        /// <summary>
        /// Differs from GetPJFRFieldReportTables only by the extra contact table.
        /// </summary>
        public IEnumerable<string> GetPJFRFieldReportFullTables
        {
            get
            {
                return new List<string>(){
                "PJF_FIELDREPORTS__FIELD_REPORT",
                "ABM_MASTER__CONTACT"
                };
            }
        }

        public IEnumerable<string> GetPJFRJournalEntryTables
        {
            get
            {
                return new List<string>(){
                    "PJF_FIELDREPORTS__JOURNAL_ENTRY"
                };
            }
        }

        public IEnumerable<string> GetPJFRLaborTables
        {
            get
            {
                return new List<string>(){
                "PJF_FIELDREPORTS__LABOR"
                };
            }
        }

        public IEnumerable<string> GetPJFRMaterialTables
        {
            get
            {
                return new List<string>(){
                    "PJF_FIELDREPORTS__MATERIAL"
                };
            }
        }

        public IEnumerable<string> GetPJFRPayrollTimeTables
        {
            get
            {
                return new List<string>(){
                    "PJF_FIELDREPORTS__PAYROLL_TIME"
                };
            }
        }

        public IEnumerable<string> GetPJFRSubcontractorHrsWorkedTables
        {
            get
            {
                return new List<string>(){
                    "PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED"
                };
            }
        }

        public IEnumerable<string> GetPJFRSubcontractorTables
        {
            get
            {
                return new List<string>(){
                    "PJF_FIELDREPORTS__SUBCONTRACTOR"
                };
            }
        }

        public IEnumerable<string> GetPJFRVisitorTables
        {
            get
            {
                return new List<string>(){
                    "PJF_FIELDREPORTS__VISITOR"
                };
            }
        }

        public IEnumerable<string> GetPJFRWeatherSiteConditionsTables
        {
            get
            {
                return new List<string>(){
                    "PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS"
                };
            }
        }

        public IEnumerable<string> GetPJFRWorkActivitiesTables
        {
            get
            {
                return new List<string>(){
                    "PJF_FIELDREPORTS__WORK_ACTIVITIES"
                };
            }
        }

        public IEnumerable<string> GetPJRFICustomFieldsTables
        {
            get
            {
                return new List<string>(){
                    "PJD_DOCUMENT__RFI_CUSTOM_FIELDS"
                };
            }
        }

        public IEnumerable<string> GetPJRFITables
        {
            get
            {
                return new List<string>(){
                    "PJD_DOCUMENT__RFI"
                };
            }
        }

        public IEnumerable<string> GetJCMExtraTables
        {
            get
            {
                return new List<string>()
                {
                    "JCM_MASTER__EXTRA"
                };
            }
        }

        public IEnumerable<string> GetCNContractItemTables
        {
            get
            {
                return new List<string>()
                {
                    "CNC_ACTIVE__CONTRACT_ITEM"
                };
            }
        }
        #endregion Table Names

        #region Alias to Table Mapping
        /// <summary>
        /// The implicit numeric values run from 0 for Weather to 29 for PJ_ChangeOrder.
        /// Enum.TryParse in GetPropertyMetadataList also accepts numeric strings, so "2" resolves
        /// to Labor; reordering would silently change which group a numeric string selects.
        /// </summary>
        public enum MetaDataAlias
        {   // WARNING - order is important, do not reorder these values
            Weather,
            Subcontractor,
            Labor,
            Field_Report,
            Field_Report_Full,
            AB_Company,
            AB_Contact,
            AB_Person,
            AB_Address,
            RFI,
            RFICustomFields,
            ChangeRequest,
            ChangeRequestTotal,
            ChangeRequestDetail,
            AddonMarkup,
            Drawing,
            PJ_Equipment,
            PJ_Event,
            PJ_Extra,
            PJ_JournalEntry,
            PJ_Materials,
            PJ_Payroll,
            PJ_Visitor,
            PJ_WorkActivities,
            PJ_SubcontractorHrsWorked,
            JC_Extra,
            PJ_CommitmentChangeOrder,
            PJ_CommitmentChangeOrderDetail,
            ContractItem,
            /// <summary>
            /// New aliases belong after this member so existing numbers stay put. Each one also
            /// needs an entry in MetaDataTableMappings, or every lookup for it throws
            /// ArgumentException.
            /// </summary>
            PJ_ChangeOrder
        }

        /// <summary>
        /// Each access builds a new dictionary and calls every table-name getter. All 30 enum
        /// members have exactly one entry, so a lookup misses only for a value outside the defined
        /// members, such as (MetaDataAlias)99.
        /// </summary>
        public IDictionary<MetaDataAlias, IEnumerable<string>> MetaDataTableMappings => new Dictionary<MetaDataAlias, IEnumerable<string>>(){
                              { MetaDataAlias.Weather, this.GetPJFRWeatherSiteConditionsTables },
                              { MetaDataAlias.Subcontractor, this.GetPJFRSubcontractorTables },
                              { MetaDataAlias.Labor, this.GetPJFRLaborTables },
                              { MetaDataAlias.Field_Report, this.GetPJFRFieldReportTables },
                              { MetaDataAlias.Field_Report_Full, this.GetPJFRFieldReportFullTables },
                              { MetaDataAlias.AB_Company, this.GetABCompanyTables },
                              { MetaDataAlias.AB_Contact, this.GetABContactTables },
                              { MetaDataAlias.AB_Person, this.GetABPersonTables },
                              { MetaDataAlias.AB_Address, this.GetABCompanyPersonAddressTables },
                              { MetaDataAlias.RFI, this.GetPJRFITables },
                              { MetaDataAlias.RFICustomFields, this.GetPJRFICustomFieldsTables },
                              { MetaDataAlias.ChangeRequest, this.GetPJChangeRequestTables },
                              { MetaDataAlias.ChangeRequestTotal, this.GetPJChangeRequestTotalTables },
                              { MetaDataAlias.ChangeRequestDetail, this.GetPJChangeRequestDetailTables },
                              { MetaDataAlias.AddonMarkup, this.GetPJAddonMarkupTables },
                              { MetaDataAlias.Drawing, this.GetPJDrawingTables },
                              { MetaDataAlias.PJ_Equipment, this.GetPJFREquipmentTables },
                              { MetaDataAlias.PJ_Event, this.GetPJFREventTables },
                              { MetaDataAlias.PJ_Extra, this.GetPJFRExtraTables },
                              { MetaDataAlias.PJ_JournalEntry, this.GetPJFRJournalEntryTables },
                              { MetaDataAlias.PJ_Materials, this.GetPJFRMaterialTables },
                              { MetaDataAlias.PJ_Payroll, this.GetPJFRPayrollTimeTables },
                              { MetaDataAlias.PJ_Visitor, this.GetPJFRVisitorTables },
                              { MetaDataAlias.PJ_WorkActivities, this.GetPJFRWorkActivitiesTables },
                              { MetaDataAlias.PJ_SubcontractorHrsWorked, this.GetPJFRSubcontractorHrsWorkedTables },
                              { MetaDataAlias.JC_Extra, this.GetJCMExtraTables },
                              { MetaDataAlias.PJ_CommitmentChangeOrder, this.GetPJDCommitmentChangeOrderTables},
                              { MetaDataAlias.PJ_CommitmentChangeOrderDetail, this.GetPJDCommitmentChangeOrderDetailTables},
                              { MetaDataAlias.ContractItem, this.GetCNContractItemTables },
                              { MetaDataAlias.PJ_ChangeOrder, this.GetPJDChangeOrderTables }
                        };
        #endregion Alias to Table Mapping

        /// <summary>
        /// Retrieves the metadata for the tables associated with a metadata group.
        /// </summary>
        /// <param name="metadataGroupAlias">The alias for the metadata group.</param>
        /// <returns>A list of the metadata for the tables in the group.</returns>
        public IDictionary<string, PropertyMetadata> GetMetadataForGroup(MetaDataAlias metadataGroupAlias)
        {
            // Since every defined member is mapped, this fires only for cast, undefined values;
            // the alias is formatted into the current-culture validation message.
            if (!MetaDataTableMappings.ContainsKey(metadataGroupAlias))
            {
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.InvalidMetadataAlias, metadataGroupAlias));
            }

            // Columns are merged into a single dictionary keyed by name, and the first occurrence
            // wins. For ChangeRequest, a contact column whose name matches a change request column
            // is dropped, in whatever table order the service returns.
            return GetMetadataForTablesAsDict(MetaDataTableMappings[metadataGroupAlias]);
        }

        /// <summary>
        /// Retrieves the metadata for multiple tables groups based on their alias names so that it can be
        /// used to configure grids with a limited number of stored procedure calls when multiple
        /// metadata tables are required.
        /// </summary>
        /// <param name="metadataAliasNames">The alias name of each metadata group to return.</param>
        /// <returns>A list of metadata tables named based on their metadata alias enum name.</returns>
        public IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<string> metadataAliasNames)
        {
            // An empty sequence is not rejected; it reaches the enum overload with no aliases,
            // whose result loop then adds nothing.
            if (metadataAliasNames == null)
            {
                throw new ArgumentNullException("metadataAliasNames");
            }

            var convertedAliases = new List<MetaDataAlias>();

            foreach (var metadataAliasName in metadataAliasNames)
            {
                // Parsing is case-sensitive and also accepts numbers, so "Labor" and "2" both give
                // Labor while "labor" fails. "99" parses but is rejected by the mapping lookup in
                // the other overload. The first bad name throws before any metadata is fetched.
                if (!Enum.TryParse(metadataAliasName, out MetaDataAlias parsedMetaDataAlias))
                {
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.InvalidMetadataAlias, metadataAliasName));

                }
                else
                {
                    // Duplicate names are kept, so a name given twice yields two result entries.
                    convertedAliases.Add(parsedMetaDataAlias);
                }
            }

            // The converted list binds to the IEnumerable<MetaDataAlias> overload, so both entry
            // points share the same fetch-and-split path.
            return GetPropertyMetadataList(convertedAliases);
        }


        /// <summary>
        /// Retrieves the metadata for multiple tables groups based on their metadata alias so that it can be
        /// used to configure grids with a limited number of stored procedure calls when multiple
        /// metadata tables are required.
        /// </summary>
        /// <param name="metadataAliases">The metadata alias of each metadata group to return.</param>
        /// <returns>A list of metadata tables named based on their metadata alias enum name.</returns>
        public IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<MetaDataAlias> metadataAliases)
        {
            // The set removes tables shared across groups. Requesting ChangeRequest and
            // Field_Report_Full gives three table names instead of four, because
            // ABM_MASTER__CONTACT is added once.
            var combinedTableNames = new HashSet<string>();
            IList<PropertyMetadataList> propertyMetadataLists = new List<PropertyMetadataList>();

            // The alias sequence is walked twice, once here and once when building results, so it
            // must yield the same aliases both times. A null sequence fails at this foreach rather
            // than with an ArgumentNullException.
            foreach (var metadataAlias in metadataAliases) //Create a combined list of table names.
            {
                // Any unmapped alias aborts the whole call before the database is touched, so no
                // partial result is returned.
                if (!MetaDataTableMappings.TryGetValue(metadataAlias, out IEnumerable<string> tableNames))
                {
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.InvalidMetadataAlias, metadataAlias));
                }

                foreach (var tableName in tableNames) // Make sure no dupicate table names are passed into the stored proc.
                {
                    combinedTableNames.Add(tableName);
                }
            }

            // This is the only fetch. The base returns a dictionary keyed by table name whose
            // values are unevaluated Select projections, so each field is converted only when
            // enumerated below.
            var metaDataFromCombinedTableNames = GetMetadataForTablesAsPropertyMetadata(combinedTableNames);

            foreach (var metadataAlias in metadataAliases)
            {
                var propertyMetadataListValues = new List<PropertyMetadata>();

                // Reading the dictionary throws KeyNotFoundException if the fetch returned nothing
                // for one of this group's tables.
                foreach (string tableName in MetaDataTableMappings[metadataAlias])
                {
                    // Enumerating here runs the conversion, including a key-field lookup for
                    // fields with a nonzero code. A table shared by two requested groups is
                    // therefore converted once per group.
                    propertyMetadataListValues.AddRange(metaDataFromCombinedTableNames[tableName]);
                }

                // Each list is named by the enum name, for example "Field_Report_Full", and pairs
                // each column with its Name. Unlike GetMetadataForGroup, columns with the same
                // name from different tables are all kept.
                propertyMetadataLists.Add(new PropertyMetadataList(metadataAlias.ToString(),

                    propertyMetadataListValues.Select(propertyMetadata => new PropertyMetadataKeyValuePair(propertyMetadata.Name, propertyMetadata)).ToList()
                ));
            }

            // Entries follow the input alias order, duplicates included, so callers can match
            // results by position or by name.
            return propertyMetadataLists;
        }
    }
}
