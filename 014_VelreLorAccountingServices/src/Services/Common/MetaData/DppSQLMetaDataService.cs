/*
 * Resolves database column metadata for groups of field-report and RFI records and attaches it to
 * the properties of the matching save-request DTOs. The constructor builds two read-only
 * dictionaries keyed by alias. One lists the tables behind each group, the other the reflected DTO
 * properties. GetPropertyMetadataList merges the tables of every requested alias, fetches their
 * metadata through the base class in a single call, then builds one sorted key/value list per
 * alias. It does this by matching each DTO property's PervasiveName attribute to a column and
 * resolving custom-list attributes from string constants in nested constants classes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Logging;
using VelreLor.AccountingServices.Properties;
using Sage.SharedDTOs.FieldReports;
using Sage.SharedDTOs.MetaData;
using Sage.SharedDTOs.RFIs;
using Sage.SharedDTOs.Validators;

namespace VelreLor.AccountingServices.Services.Common.MetaData
{
    /// <summary>
    /// Holds no mutable state after construction, so the parallel loops below only read the two
    /// mapping dictionaries and the per-call collections they create.
    /// </summary>
    public class DppSQLMetaDataService : SQLMetaDataServiceBase, IDppSQLMetaDataService
    {
        /// <summary>
        /// Property initializers run before this body, so the Get*Tables collections referenced
        /// below are already populated when the dictionaries are built.
        /// </summary>
        public DppSQLMetaDataService(ISQLCustomDescriptionService sqlCustomDescriptionService) : base(sqlCustomDescriptionService)
        {
            // Covers every member of DppMetaDataAlias. Lookups in the methods below therefore fail
            // only for values outside the enum, such as a numeric string parsed into an undefined
            // value.
            MetaDataTableMappings = new ReadOnlyDictionary<DppMetaDataAlias, IEnumerable<string>>(new Dictionary<DppMetaDataAlias, IEnumerable<string>>
            {
                { DppMetaDataAlias.PJFEquipment, GetPJFREquipmentTables },
                { DppMetaDataAlias.PJFEvent, GetPJFREventTables },
                { DppMetaDataAlias.PJFExtra, GetPJFRExtraTables },
                { DppMetaDataAlias.PJFFieldReport, GetPJFRFieldReportTables },
                { DppMetaDataAlias.PJFJournalEntry, GetPJFRJournalEntryTables },
                { DppMetaDataAlias.PJFLabor, GetPJFRLaborTables },
                { DppMetaDataAlias.PJFMaterial, GetPJFRMaterialTables },
                { DppMetaDataAlias.PJFPayrollTime, GetPJFRPayrollTimeTables },
                { DppMetaDataAlias.PJFSubcontractor, GetPJFRSubcontractorTables },
                { DppMetaDataAlias.PJFVisitor, GetPJFRVisitorTables },
                { DppMetaDataAlias.PJFWeatherSiteConditions, GetPJFRWeatherSiteConditionsTables },
                { DppMetaDataAlias.PJFWorkActivity, GetPJFRWorkActivitiesTables},
                { DppMetaDataAlias.PJDRFI, GetPJRFITables },
                { DppMetaDataAlias.PJDRFICustomFields, GetPJRFICustomFieldsTables },
            });

            // Has no entry for PJDRFICustomFields, which CreatePropertyMetadataKeyValuePairs
            // handles without consulting this dictionary. The subcontractor entry joins two DTOs'
            // properties to match its two subcontractor tables.
            MetaDataDtoPropertiesMappings = new ReadOnlyDictionary<DppMetaDataAlias, IEnumerable<PropertyInfo>>(new Dictionary<DppMetaDataAlias, IEnumerable<PropertyInfo>>
            {
                { DppMetaDataAlias.PJFEquipment, typeof(PJFEquipmentSaveRequestDTO).GetProperties() },
                { DppMetaDataAlias.PJFEvent, typeof(PJFEventSaveRequestDTO).GetProperties() },
                { DppMetaDataAlias.PJFExtra, typeof(PJFExtraSaveRequestDTO).GetProperties() },
                { DppMetaDataAlias.PJFFieldReport, typeof(PJFFieldReportSaveRequestDTO).GetProperties() },
                { DppMetaDataAlias.PJFJournalEntry, typeof(PJFJournalEntrySaveRequestDTO).GetProperties() },
                { DppMetaDataAlias.PJFLabor, typeof(PJFLaborSaveRequestDTO).GetProperties() },
                { DppMetaDataAlias.PJFMaterial, typeof(PJFMaterialSaveRequestDTO).GetProperties() },
                { DppMetaDataAlias.PJFPayrollTime, typeof(PJFPayrollTimeSaveRequestDTO).GetProperties() },
                { DppMetaDataAlias.PJFSubcontractor, typeof(PJFSubcontractorSaveRequestDTO).GetProperties().Concat(typeof(PJFSubcontractorHoursWorkedDTO).GetProperties()) },
                { DppMetaDataAlias.PJFVisitor, typeof(PJFVisitorSaveRequestDTO).GetProperties() },
                { DppMetaDataAlias.PJFWeatherSiteConditions, typeof(PJFWeatherSiteConditionsSaveRequestDTO).GetProperties() },
                { DppMetaDataAlias.PJFWorkActivity, typeof(PJFWorkActivitiesSaveRequestDTO).GetProperties() },
                { DppMetaDataAlias.PJDRFI, typeof(PJRFISaveRequestDTO).GetProperties()}
            });
        }

        /// <summary>
        /// Member names are the strings accepted by the string overload of GetPropertyMetadataList
        /// and become each result's ClassName, so renaming one changes both the accepted input and
        /// the output sort order.
        /// </summary>
        public enum DppMetaDataAlias
        {
            PJFEquipment,
            PJFEvent,
            PJFExtra,
            PJFFieldReport,
            PJFJournalEntry,
            PJFLabor,
            PJFMaterial,
            PJFPayrollTime,
            PJFSubcontractor,
            PJFVisitor,
            PJFWeatherSiteConditions,
            PJFWorkActivity,
            PJDRFI,
            PJDRFICustomFields,
        }

        public IEnumerable<string> GetABCompanyTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "ABM_MASTER__COMPANY",
        });

        public IEnumerable<string> GetABContactTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "ABM_MASTER__CONTACT",
        });

        public IEnumerable<string> GetABPersonTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "ABM_MASTER__PERSON",
        });

        /// <summary>
        /// Order matters: table metadata is concatenated in list order, and a DTO property takes
        /// the first column with a matching name, so the report table's columns win over a
        /// same-named master-table column.
        /// </summary>
        public IEnumerable<string> GetPJFREquipmentTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJF_FIELDREPORTS__EQUIPMENT",
            "ABM_MASTER__COMPANY",
        });

        public IEnumerable<string> GetPJFREventTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJF_FIELDREPORTS__EVENT",
            "ABM_MASTER__COMPANY",
        });

        public IEnumerable<string> GetPJFRExtraTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJF_FIELDREPORTS__EXTRA",
            "ABM_MASTER__COMPANY",
        });

        public IEnumerable<string> GetPJFRFieldReportTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJF_FIELDREPORTS__FIELD_REPORT",
            "ABM_MASTER__CONTACT",
        });

        public IEnumerable<string> GetPJFRJournalEntryTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJF_FIELDREPORTS__JOURNAL_ENTRY",
        });

        public IEnumerable<string> GetPJFRLaborTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJF_FIELDREPORTS__LABOR",
            "ABM_MASTER__CONTACT"
        });

        public IEnumerable<string> GetPJFRMaterialTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJF_FIELDREPORTS__MATERIAL",
            "ABM_MASTER__COMPANY",
        });

        public IEnumerable<string> GetPJFRPayrollTimeTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJF_FIELDREPORTS__PAYROLL_TIME",
        });

        public IEnumerable<string> GetPJFRSubcontractorTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJF_FIELDREPORTS__SUBCONTRACTOR",
            "PJF_FIELDREPORTS__SUBCONTRACTOR_HRS_WORKED",
            "ABM_MASTER__CONTACT",
        });

        public IEnumerable<string> GetPJFRVisitorTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJF_FIELDREPORTS__VISITOR",
            "ABM_MASTER__COMPANY",
        });

        public IEnumerable<string> GetPJFRWeatherSiteConditionsTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS",
        });

        public IEnumerable<string> GetPJFRWorkActivitiesTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJF_FIELDREPORTS__WORK_ACTIVITIES",
            "ABM_MASTER__COMPANY",
        });

        public IEnumerable<string> GetPJRFITables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJD_DOCUMENT__RFI",
            "ABM_MASTER__COMPANY",
        });

        public IEnumerable<string> GetPJRFICustomFieldsTables { get; } = new ReadOnlyCollection<string>(new List<string>
        {
            "PJD_DOCUMENT__RFI_CUSTOM_FIELDS",
        });
        
        /// <summary>
        /// Alias to table names. It drives validation, the set of tables fetched and the columns
        /// each alias may match.
        /// </summary>
        public IDictionary<DppMetaDataAlias, IEnumerable<string>> MetaDataTableMappings { get; }

        /// <summary>
        /// Alias to DTO properties. Only properties carrying PervasiveNameAttribute produce output.
        /// </summary>
        public IDictionary<DppMetaDataAlias, IEnumerable<PropertyInfo>> MetaDataDtoPropertiesMappings { get; }

        public IDictionary<string, PropertyMetadata> GetMetadataForGroup(DppMetaDataAlias metadataGroupAlias)
        {
            // Rejects an alias with no table mapping using validation code 7, the same code and
            // message used by both list methods.
            if (!MetaDataTableMappings.ContainsKey(metadataGroupAlias))
            {
                throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidMetadataAlias, metadataGroupAlias), 7);
            }

            return GetMetadataForTablesAsDict(MetaDataTableMappings[metadataGroupAlias]);
        }

        /// <summary>
        /// Parses every name before fetching any metadata, so one unknown name rejects the whole
        /// request. An empty input yields an empty list.
        /// </summary>
        public IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<string> metadataAliasNames)
        {
            if (metadataAliasNames == null)
            {
                throw new ArgumentNullException(nameof(metadataAliasNames));
            }

            List<DppMetaDataAlias> enumMetadataAliases = new List<DppMetaDataAlias>();
            foreach (string metadataAliasName in metadataAliasNames)
            {
                DppMetaDataAlias metadataAlias;
                // Enum.TryParse here is case-sensitive and also accepts numeric strings. For
                // example, "99" parses to an undefined value that then fails the table lookup in
                // the enum overload.
                if (!Enum.TryParse(metadataAliasName, out metadataAlias))
                {
                    throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidMetadataAlias, metadataAliasName), 7);
                }

                enumMetadataAliases.Add(metadataAlias);
            }

            return GetPropertyMetadataList(enumMetadataAliases);
        }

        /// <summary>
        /// Exceptions thrown inside Parallel.ForEach reach the caller wrapped in an
        /// AggregateException, unlike the direct throws in the string overload. Duplicate aliases
        /// share fetched tables but each produce their own list in the result.
        /// </summary>
        public IEnumerable<PropertyMetadataList> GetPropertyMetadataList(IEnumerable<DppMetaDataAlias> metadataAliases)
        {
            // Used as a concurrent set; the byte value is never read.
            ConcurrentDictionary<string, byte> pervasiveTables = new ConcurrentDictionary<string, byte>();
            ConcurrentBag<PropertyMetadataList> propertyMetadataBag = new ConcurrentBag<PropertyMetadataList>();

            Parallel.ForEach(metadataAliases, metadataAlias =>
            {
                if (!MetaDataTableMappings.TryGetValue(metadataAlias, out IEnumerable<string> metadataGroups))
                {
                    throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidMetadataAlias, metadataAlias), 7);
                }

                foreach (string tableName in metadataGroups)
                {
                    // TryAdd drops repeats. For example, PJFEquipment and PJFEvent both list
                    // ABM_MASTER__COMPANY, which is then fetched once.
                    pervasiveTables.TryAdd(tableName, default);
                }
            });

            // Must run after the first loop completes, because it needs the full union of table
            // names. This is the only metadata fetch per call.
            IDictionary<string, IEnumerable<PropertyMetadata> > metadataPairs = GetMetadataForTablesAsPropertyMetadata(pervasiveTables.Keys);

            // Parallelize the construction of PropertyMetadataList 
            Parallel.ForEach(metadataAliases, metadataGroupName =>
            {
                List<PropertyMetadata> tableMetadata = new List<PropertyMetadata>();

                // Every alias was already validated by the first loop, so this indexer cannot
                // miss. The lookup below expects the fetch to return an entry for every requested
                // table.
                foreach (string dtoName in MetaDataTableMappings[metadataGroupName])
                {
                    tableMetadata.AddRange(metadataPairs[dtoName]);
                }

                // Bag because result contain the same number of elements as input
                propertyMetadataBag.Add(new PropertyMetadataList(metadataGroupName.ToString(), CreatePropertyMetadataKeyValuePairs(metadataGroupName, tableMetadata)));
            });

            // The output must be sorted
            List<PropertyMetadataList> sortedMetadata = propertyMetadataBag.ToList();
            // ConcurrentBag gives no defined order, so sorting by class name makes the output
            // repeatable. The comparison is culture-sensitive.
            sortedMetadata.Sort((x, y) => string.Compare(x.ClassName, y.ClassName, StringComparison.CurrentCulture));
            return sortedMetadata;
        }

        /// <summary>
        /// Turns one alias's column metadata into key/value pairs, keyed either by custom
        /// description or by DTO property name, and sorted by key.
        /// </summary>
        private List<PropertyMetadataKeyValuePair> CreatePropertyMetadataKeyValuePairs(DppMetaDataAlias metadataGroupName, IEnumerable<PropertyMetadata> tableMetadata)
        {
            List<PropertyMetadataKeyValuePair> UpdatedPropertyMetadata;
            // RFI custom fields have no DTO: every column except RCID is kept as is, keyed by its
            // custom description.
            if (metadataGroupName == DppMetaDataAlias.PJDRFICustomFields)
            {
                UpdatedPropertyMetadata = tableMetadata.Where(m => m.Name != "RCID").Select(m => new PropertyMetadataKeyValuePair(m.CustomDescription, m)).ToList();
            }
            else
            {
                ConcurrentBag<PropertyMetadataKeyValuePair> metaDataKeyValuePairFinal = new ConcurrentBag<PropertyMetadataKeyValuePair>();

                // Properties that fail to map are skipped, so the result can hold fewer entries
                // than the DTO has properties.
                Parallel.ForEach(MetaDataDtoPropertiesMappings[metadataGroupName], dtoProperty =>
                {
                    if (!TryMapTableMetadataToDtoProperty(dtoProperty, tableMetadata, out PropertyMetadata dtoPropertyMetadata))
                    {
                        return;
                    }

                    metaDataKeyValuePairFinal.Add(new PropertyMetadataKeyValuePair(dtoProperty.Name, dtoPropertyMetadata));
                });

                UpdatedPropertyMetadata = metaDataKeyValuePairFinal.ToList();
            }

            // Sorts because entries leave the bag in no defined order.
            UpdatedPropertyMetadata.Sort((x, y) => string.Compare(x.Key, y.Key, StringComparison.CurrentCulture));
            return UpdatedPropertyMetadata;
        }

        /// <summary>
        /// Returns false without output for a property lacking PervasiveNameAttribute. If the named
        /// column is absent, it logs a warning and also returns false.
        /// </summary>
        private bool TryMapTableMetadataToDtoProperty(PropertyInfo dtoProperty, IEnumerable<PropertyMetadata> tableMetadata, out PropertyMetadata dtoPropertyMetadata)
        {
            // DTO has retrieved metadata from the corresponding table metadata
            PervasiveNameAttribute pervasiveNameAttribute = dtoProperty.GetCustomAttribute<PervasiveNameAttribute>();
            if (pervasiveNameAttribute == null)
            {
                dtoPropertyMetadata = null;
                return false;
            }

            // Matches column names with an ordinal, case-sensitive comparison and takes the first
            // hit in table order.
            dtoPropertyMetadata = tableMetadata.FirstOrDefault(m => m.Name.Equals(pervasiveNameAttribute.PervasiveName));
            if (dtoPropertyMetadata == null)
            {
                DppApiEventSource.Log.Warning(nameof(DppSQLMetaDataService), nameof(TryMapTableMetadataToDtoProperty), string.Format(CultureInfo.CurrentCulture, Resources.Metadata_Not_Found, dtoProperty.Name));
                return false;
            }

            // Cloning is needed because the same column object can serve several aliases in one
            // call, since metadataPairs is shared across them.
            dtoPropertyMetadata = dtoPropertyMetadata.Clone();
            CustomListValuesAttribute customListAttribute = dtoProperty.GetCustomAttribute<CustomListValuesAttribute>();
            if (customListAttribute != null)
            {
                // The flags set here are written to a copy of the metadata object found in the table list,
                // so no other list holding the original object sees them.
                dtoPropertyMetadata.CustomList = GetStaticCustomList(customListAttribute);
            }

            // RequiredField reflects only the presence of ValueRequired on the DTO property, and
            // every mapped property is marked visible regardless of the column's own setting.
            dtoPropertyMetadata.RequiredField = dtoProperty.GetCustomAttribute(typeof(ValueRequired)) != null;
            dtoPropertyMetadata.Visible = true;

            // Several DTO properties can map to the same Contact_ID column. Renaming each copy
            // after its property keeps the entries distinct.
            if (pervasiveNameAttribute.PervasiveName == "Contact_ID")
            {
                dtoPropertyMetadata = dtoPropertyMetadata.Clone();
                // Inserts a space before each capital letter not at a word start. For example,
                // "SupervisorContactId" becomes "Supervisor Contact Id".
                string customDescription = System.Text.RegularExpressions.Regex.Replace(dtoProperty.Name, @"(\B[A-Z])", @" $1");
                dtoPropertyMetadata.CustomDescription = customDescription;
                dtoPropertyMetadata.FieldLabel = customDescription;
                dtoPropertyMetadata.Name = dtoProperty.Name;
            }

            return true;
        }

        /// <summary>
        /// Returns null when the application code is not PJ or JC, when the first segment of
        /// ClassName differs from the chosen constants type's name, or when any later segment names
        /// no public nested type.
        /// </summary>
        private TSCustomList GetStaticCustomList(CustomListValuesAttribute customListInfo)
        {
            Type classType;
            switch (customListInfo.Application)
            {
                case "PJ":
                    classType = typeof(PJConstants);
                    break;
                case "JC":
                    classType = typeof(JCConstants);
                    break;
                default:
                    return null;
            }

            // ClassName is a dotted path rooted at the constants type. For example,
            // "PJConstants.A.B" selects nested type B inside nested type A of PJConstants.
            string[] classNameSplit = customListInfo.ClassName.Split('.');
            if (classNameSplit[0] != classType.Name)
            {
                return null;
            }

            Type classTypeNested = classType;
            // Starts at index 1 because segment 0 was checked against the root type above.
            // GetNestedType with only a name finds public nested types only.
            for (int i = 1; i < classNameSplit.Length; i++)
            {
                classTypeNested = classTypeNested.GetNestedType(classNameSplit[i]);
                if (classTypeNested == null)
                {
                    return null;
                }
            }

            // Keeps only const string fields. The query is deferred, so the fields are read when
            // List is enumerated, and reflection gives no guaranteed field order.
            IEnumerable<string> values = classTypeNested
                .GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(fi => fi.IsLiteral && !fi.IsInitOnly && fi.FieldType == typeof(string))
                .Select(x => (string) x.GetRawConstantValue());
            
            return new TSCustomList { Default = "", List = values };
        }
    }
}
