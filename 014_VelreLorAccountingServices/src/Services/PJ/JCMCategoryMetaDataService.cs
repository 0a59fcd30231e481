/*
 * Builds a metadata dictionary for the JCMCategory entity. It reflects over the entity's public
 * properties and, for each one, asks the injected category repository for the field definition of
 * that name. It records the name, the property's type text and a length limit, keyed by property
 * name. A switch on the name then marks Job and Cost_Code as required and Extra as not required,
 * and every other name keeps what the initializer set. The dictionary is rebuilt on each call; the
 * only state held between calls is the repository given to the constructor.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Interfaces.Service.JC.MetaData;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Produces property metadata for JCMCategory; each CreateMetadata call returns a new
    /// dictionary, so callers can change it without affecting later calls.
    /// </summary>
    public class JCMCategoryMetaDataService : IJCMCategoryMetaDataService
    {
        #region MEMBERS

        /// <summary>
        /// Set once in the constructor and never null afterwards, so CreateMetadata can call it
        /// without a check.
        /// </summary>
        private readonly IJCMCategoryRepository _jcmCategoryRepository;

        #endregion

        /// <summary>
        /// The null check runs before assignment, so a service cannot exist with no repository; the
        /// failure appears at construction rather than on the first CreateMetadata call.
        /// </summary>
        public JCMCategoryMetaDataService(IJCMCategoryRepository categoryRepository)
        {
            #region INPUT VALIDATION
            if (categoryRepository == null)
                throw new ArgumentNullException(nameof(categoryRepository));
            #endregion

            _jcmCategoryRepository = categoryRepository;

        }

        /// <summary>
        /// Returns one entry per public property of JCMCategory, keyed by the exact property name,
        /// and makes one repository call per property.
        /// </summary>
        public Dictionary<string, PropertyMetadata> CreateMetadata()
        {
            var jcmCategoryMetadata = new Dictionary<string, PropertyMetadata>();

            var jcmCategoryType = typeof(JCMCategory);
            // Type.GetProperties() with no arguments returns public properties only, instance and
            // static, in no guaranteed order, so the dictionary's enumeration order should not be
            // relied on.
            PropertyInfo[] jcmCategoryProperties = jcmCategoryType.GetProperties();


            foreach (var jcmCategoryProperty in jcmCategoryProperties)
            {
                // PropertyType.ToString() gives the full type name, for example "System.String",
                // or "System.Nullable`1[System.DateTime]" for a nullable date, and that text is
                // stored as FieldType.
                var type = jcmCategoryProperty.PropertyType.ToString();
                // The field definition is looked up by the C# property name, so each property name
                // must match a name the repository knows; the lookup runs inside the loop, once
                // per property.
                var formattedLength = _jcmCategoryRepository.GetFieldDef(jcmCategoryProperty.Name).FieldLength;
                // The unformatted limit is a copy of the formatted one, so both always hold the
                // same number; a FieldLength of 10 yields FormattedMaxLength 10 and
                // UnformattedMaxLength 10.
                var unformattedFormattedMaxLength = formattedLength;

                var metadata = new PropertyMetadata()
                {
                    Name = jcmCategoryProperty.Name,
                    FieldType = type.ToString(),
                    FormattedMaxLength = formattedLength,
                    UnformattedMaxLength = unformattedFormattedMaxLength
                };

                // The string switch is an exact, case-sensitive match on the property name. A
                // property whose name is not listed, or whose name differs only in casing, reaches
                // default and keeps the initializer's values.
                switch (jcmCategoryProperty.Name)
                {
                    case ("Job"):
                        // Job and Cost_Code are the only names this switch marks as required.
                        metadata.RequiredField = true;
                        break;
                    case ("Extra"):
                        // Extra is set to false explicitly, so it stays not required whatever
                        // PropertyMetadata's own default for RequiredField is.
                        metadata.RequiredField = false;
                        break;
                    case ("Cost_Code"):
                        metadata.RequiredField = true;
                        break;
                    // From Category down to DateTimeStamp, each matching name leaves the metadata
                    // exactly as the initializer built it.
                    case ("Category"):
                        break;
                    case ("Description"):
                        break;
                    case ("Status"):
                        break;
                    case ("Estimated_Start_Date"):
                        break;
                    case ("Estimated_Completion_Date"):
                        break;
                    case ("Revised_Start_Date"):
                        break;
                    case ("Revised_Completion_Date"):
                        break;
                    case ("Actual_Start_Date"):
                        break;
                    case ("Actual_Completion_Date"):
                        break;
                    case ("Last_Cost_Update"):
                        break;
                    case ("Accumulate_As"):
                        break;
                    case ("Cost_Unit_Description"):
                        break;
                    case ("Cost_Account"):
                        break;
                    case ("Exempt_Status"):
                        break;
                    case ("Bought_Out"):
                        break;
                    case ("Original_Estimate"):
                        break;
                    case ("Pending_Estimate_Changes"):
                        break;
                    case ("Approved_Estimate_Changes"):
                        break;
                    case ("Total_Estimate"):
                        break;
                    case ("Original_Estimate_Units"):
                        break;
                    case ("Pending_Est_Unit_Changes"):
                        break;
                    case ("Approved_Est_Unit_Changes"):
                        break;
                    case ("Total_Estimate_Units"):
                        break;
                    case ("Original_Commitment"):
                        break;
                    case ("Pending_Commitment_Changes"):
                        break;
                    case ("Approved_Commitment_Changes"):
                        break;
                    case ("Revised_Commitment"):
                        break;
                    case ("Commitment_Invoiced"):
                        break;
                    case ("JTD_Cost"):
                        break;
                    case ("YTD_Cost"):
                        break;
                    case ("QTD_Cost"):
                        break;
                    case ("MTD_Cost"):
                        break;
                    case ("LM_Cost"):
                        break;
                    case ("NM_Cost"):
                        break;
                    case ("WTD_Cost"):
                        break;
                    case ("LW_Cost"):
                        break;
                    case ("Tax_on_JTD_Cost"):
                        break;
                    case ("Tax_on_YTD_Cost"):
                        break;
                    case ("Tax_on_QTD_Cost"):
                        break;
                    case ("Tax_on_MTD_Cost"):
                        break;
                    case ("Tax_on_LM_Cost"):
                        break;
                    case ("Tax_on_NM_Cost"):
                        break;
                    case ("Tax_on_WTD_Cost"):
                        break;
                    case ("Tax_on_LW_Cost"):
                        break;
                    case ("JTD_Units"):
                        break;
                    case ("YTD_Units"):
                        break;
                    case ("QTD_Units"):
                        break;
                    case ("MTD_Units"):
                        break;
                    case ("LM_Units"):
                        break;
                    case ("NM_Units"):
                        break;
                    case ("WTD_Units"):
                        break;
                    case ("LW_Units"):
                        break;
                    case ("JTD_Dollars_Paid"):
                        break;
                    case ("YTD_Dollars_Paid"):
                        break;
                    case ("QTD_Dollars_Paid"):
                        break;
                    case ("MTD_Dollars_Paid"):
                        break;
                    case ("LM_Dollars_Paid"):
                        break;
                    case ("NM_Dollars_Paid"):
                        break;
                    case ("WTD_Dollars_Paid"):
                        break;
                    case ("LW_Dollars_Paid"):
                        break;
                    case ("Tax_on_JTD_Dollars_Paid"):
                        break;
                    case ("Tax_on_YTD_Dollars_Paid"):
                        break;
                    case ("Tax_on_QTD_Dollars_Paid"):
                        break;
                    case ("Tax_on_MTD_Dollars_Paid"):
                        break;
                    case ("Tax_on_LM_Dollars_Paid"):
                        break;
                    case ("Tax_on_NM_Dollars_Paid"):
                        break;
                    case ("Tax_on_WTD_Dollars_Pd"):
                        break;
                    case ("Tax_on_LW_Dollars_Paid"):
                        break;
                    case ("Percent_Complete"):
                        break;
                    case ("Date_Pct_Complete_Entered"):
                        break;
                    case ("Previous_Percent_Complete"):
                        break;
                    case ("Msc_Cat_Amt_1"):
                        break;
                    case ("Msc_Cat_Amt_2"):
                        break;
                    case ("Msc_Cat_Amt_3"):
                        break;
                    case ("Msc_Cat_Amt_4"):
                        break;
                    case ("Custom_Total_1_Total"):
                        break;
                    case ("Custom_Total_2_Total"):
                        break;
                    case ("Custom_Total_3_Total"):
                        break;
                    case ("Custom_Total_4_Total"):
                        break;
                    case ("Custom_Total_5_Total"):
                        break;
                    case ("Custom_Total_6_Total"):
                        break;
                    case ("Operator_Stamp"):
                        break;
                    case ("DateTimeStamp"):
                        break;
                    // Properties added to JCMCategory later land here and get only the reflected
                    // name, type and repository length.
                    default:
                        break;
                }

                // Dictionary.Add throws ArgumentException on a duplicate key, so two properties
                // reported with the same name would abort the whole build rather than overwrite
                // one another.
                jcmCategoryMetadata.Add(jcmCategoryProperty.Name, metadata);
            }

            // An entity with no public properties yields an empty dictionary, and the repository
            // is never called.
            return jcmCategoryMetadata;
        }
    }
}
