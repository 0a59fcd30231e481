/*
 * Builds a metadata dictionary for the JCMCostCode entity by reflecting over its public
 * properties. For each property it asks the injected cost-code repository, through the generic
 * GetFieldLength<JCMCostCode>, for the length of the field with that property's name. It records
 * name, type text and that length as both the formatted and unformatted limit. A switch on the
 * name then marks PrimaryKey and Job as required and read-only, and leaves every other listed or
 * unlisted name with only the initializer's values. Each call builds a new dictionary; the
 * repository passed to the constructor is the only state kept between calls.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;
using System;
using System.Collections.Generic;
using System.Reflection;
using VelreLor.AccountingServices.Interfaces.Service.JC.MetaData;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Produces property metadata for JCMCostCode and returns a new dictionary from each
    /// CreateMetadata call.
    /// </summary>
    public class JCMCostCodeMetaDataService : IJCMCostCodeMetaDataService
    {

        #region MEMBERS

        /// <summary>
        /// Assigned once from the constructor argument after a null check, so it is never null
        /// inside CreateMetadata.
        /// </summary>
        private readonly IJCMCostCodeRepository _jcmCostCodeRepository;

        #endregion

        /// <summary>
        /// A null repository throws ArgumentNullException here, so a half-built service is never
        /// returned.
        /// </summary>
        public JCMCostCodeMetaDataService(IJCMCostCodeRepository costCodeRepository)
        {
            #region INPUT VALIDATION
            if (costCodeRepository == null)
                throw new ArgumentNullException(nameof(costCodeRepository));
            #endregion

            _jcmCostCodeRepository = costCodeRepository;

        }

        /// <summary>
        /// Returns one entry per public property of JCMCostCode, keyed by exact property name; N
        /// properties produce N calls to GetFieldLength.
        /// </summary>
        public Dictionary<string, PropertyMetadata> CreateMetadata()
        {
            var jcmCostCodeMetadata = new Dictionary<string, PropertyMetadata>();

            // The entity type is fixed at compile time, so the set of keys changes only when
            // JCMCostCode itself gains or loses public properties.
            var jcmCostCodeType = typeof(JCMCostCode);
            // GetProperties() returns public instance and static properties in no guaranteed
            // order, so the order of entries in the returned dictionary is not meaningful.
            PropertyInfo[] jcmCostCodeProperties = jcmCostCodeType.GetProperties();

            
            foreach (var jcmCostCodeProperty in jcmCostCodeProperties)
            {
                // The full CLR type name is stored, so nullable types appear in the generic form,
                // for example "System.Nullable`1[System.Decimal]", and callers comparing FieldType
                // must expect that form.
                var type = jcmCostCodeProperty.PropertyType.ToString();
                // The length comes from a generic repository method typed to JCMCostCode and keyed
                // by the property name. The property name and the name the repository resolves
                // must therefore agree for the lookup to succeed.
                var formattedLength = _jcmCostCodeRepository.GetFieldLength<JCMCostCode>(jcmCostCodeProperty.Name);
                // Both length limits hold the same value; a field length of 30 gives
                // FormattedMaxLength 30 and UnformattedMaxLength 30.
                var unformattedFormattedMaxLength = formattedLength;

                // The initializer fills only Name, FieldType and the two lengths; RequiredField
                // and ReadOnly keep whatever PropertyMetadata starts with unless a case below sets
                // them.
                var metadata = new PropertyMetadata()
                {
                    Name = jcmCostCodeProperty.Name,
                    FieldType = type.ToString(),
                    FormattedMaxLength = formattedLength,
                    UnformattedMaxLength = unformattedFormattedMaxLength
                };

                // The string switch is exact and case-sensitive. The labels here use the entity's
                // PascalCase names without underscores, for example "CostCode" rather than
                // "Cost_Code", so they must follow the JCMCostCode property names, not the
                // category entity's names.
                switch (jcmCostCodeProperty.Name)
                {
                    // PrimaryKey is marked both required and read-only, so metadata consumers see
                    // it as a value that must exist but not be edited.
                    case ("PrimaryKey"):
                        metadata.RequiredField = true;
                        metadata.ReadOnly = true;
                        break;
                    // Job receives the same two flags as PrimaryKey; these two names are the only
                    // ones this switch changes.
                    case ("Job"):

                        metadata.RequiredField = true;
                        metadata.ReadOnly = true;
                        break;
                    // AccumulateAs and each later named case set nothing, so those properties
                    // carry only the reflected name, type and repository length.
                    case ("AccumulateAs"):
                        break;
                    case ("ActualCompleteDate"):
                        break;
                    case ("ActualStartDate"):
                        break;
                    case ("ApprovedCommitmentChngs"):
                        break;
                    case ("ApprovedEstUnitChanges"):
                        break;
                    case ("ApprvdProdctnUnitChgs"):
                        break;
                    case ("BillingItemMemo"):
                        break;
                    case ("BoughtOut"):
                        break;
                    case ("CommitmentInvcdEqpmnt"):
                        break;
                    case ("CommitmentInvcedMatrl"):
                        break;
                    case ("CommitmentInvcedOvrhd"):
                        break;
                    case ("CommitmentInvoicdLabr"):
                        break;
                    case ("CommitmentInvoicdOthr"):
                        break;
                    case ("CommitmentInvoiced"):
                        break;
                    case ("CommitmentInvoicedSub"):
                        break;
                    // Contract, CostCode and Description sit among the cases that leave
                    // RequiredField and ReadOnly unchanged, so none of them is flagged as required
                    // by this method.
                    case ("Contract"):
                        break;
                    case ("CostAccount"):
                        break;
                    case ("CostAtComp"):
                        break;
                    case ("CostCode"):
                        break;
                    case ("CostToComp"):
                        break;
                    case ("CostUnitDescription"):
                        break;
                    case ("CustomTotal1Total"):
                        break;
                    case ("CustomTotal2Total"):
                        break;
                    case ("CustomTotal3Total"):
                        break;
                    case ("CustomTotal4Total"):
                        break;
                    case ("CustomTotal5Total"):
                        break;
                    case ("CustomTotal6Total"):
                        break;
                    case ("DateLastRptdPrdctnUts"):
                        break;
                    case ("DatePctCompleteEntered"):
                        break;
                    // DateTimeStamp matches here and gets no ReadOnly flag from this switch.
                    case ("DateTimeStamp"):
                        break;
                    case ("Description"):
                        break;
                    case ("EstimatedCompDate"):
                        break;
                    case ("EstimatedStartDate"):
                        break;
                    case ("ExemptStatus"):
                        break;
                    // Extra has no explicit RequiredField value here, so its flag is whatever
                    // PropertyMetadata starts with.
                    case ("Extra"):
                        break;
                    case ("GroupCostCode"):
                        break;
                    case ("Item"):
                        break;
                    case ("JTDAprvdEstimateChgs"):
                        break;
                    case ("JTDAprvdSchdValueChgs"):
                        break;
                    // The JTD, LM, MTD, NM, QTD, WTD and YTD amount and unit cases that follow all
                    // leave the metadata as initialized; only the repository length separates
                    // them.
                    case ("JTDCost"):
                        break;
                    case ("JTDDollarsPaid"):
                        break;
                    case ("JTDEquipmentCost"):
                        break;
                    case ("JTDEquipmentDollarsPd"):
                        break;
                    case ("JTDEquipmentUnits"):
                        break;
                    case ("JTDLaborCost"):
                        break;
                    case ("JTDLaborDollarsPaid"):
                        break;
                    case ("JTDLaborUnits"):
                        break;
                    case ("JTDMatDollarsPaid"):
                        break;
                    case ("JTDMaterialCost"):
                        break;
                    case ("JTDOtherCost"):
                        break;
                    case ("JTDOtherDollarsPaid"):
                        break;
                    case ("JTDOverheadCost"):
                        break;
                    case ("JTDOverheadDollarsPaid"):
                        break;
                    case ("JTDProductionUnits"):
                        break;
                    case ("JTDRetainageHeld"):
                        break;
                    case ("JTDSubcontractCost"):
                        break;
                    case ("JTDSubDollarsPaid"):
                        break;
                    case ("JTDUnits"):
                        break;
                    case ("JTDWorkBilled"):
                        break;
                    case ("LabHrsToComp"):
                        break;
                    case ("LastCostUpdate"):
                        break;
                    case ("LastReportedPrdctnUnts"):
                        break;
                    case ("LMAprvdEstimateChgs"):
                        break;
                    case ("LMAprvdSchdValueChgs"):
                        break;
                    case ("LMCost"):
                        break;
                    case ("LMDollarsPaid"):
                        break;
                    case ("LMEquipmentCost"):
                        break;
                    case ("LMEquipmentUnits"):
                        break;
                    case ("LMLaborCost"):
                        break;
                    case ("LMLaborUnits"):
                        break;
                    case ("LMMaterialCost"):
                        break;
                    case ("LMOtherCost"):
                        break;
                    case ("LMOverheadCost"):
                        break;
                    case ("LMProductionUnits"):
                        break;
                    case ("LMRetainageHeld"):
                        break;
                    case ("LMSubcontractCost"):
                        break;
                    case ("LMUnits"):
                        break;
                    case ("LMWorkBilled"):
                        break;
                    case ("LWCost"):
                        break;
                    case ("LWDollarsPaid"):
                        break;
                    case ("LWProductionUnits"):
                        break;
                    case ("LWUnits"):
                        break;
                    // MscCatAmt1 through MscCatAmt4 and MscCCAmt5 and MscCCAmt6 follow the same
                    // pattern: the name must match the entity property exactly, or the property
                    // lands in default with the same result.
                    case ("MscCatAmt1"):
                        break;
                    case ("MscCatAmt2"):
                        break;
                    case ("MscCatAmt3"):
                        break;
                    case ("MscCatAmt4"):
                        break;
                    case ("MscCCAmt5"):
                        break;
                    case ("MscCCAmt6"):
                        break;
                    case ("MTDAprvdEstimateChgs"):
                        break;
                    case ("MTDAprvdSchdValueChgs"):
                        break;
                    case ("MTDCost"):
                        break;
                    case ("MTDDollarsPaid"):
                        break;
                    case ("MTDEquipmentCost"):
                        break;
                    case ("MTDEquipmentUnits"):
                        break;
                    case ("MTDLaborCost"):
                        break;
                    case ("MTDLaborUnits"):
                        break;
                    case ("MTDMaterialCost"):
                        break;
                    case ("MTDOtherCost"):
                        break;
                    case ("MTDOverheadCost"):
                        break;
                    case ("MTDProductionUnits"):
                        break;
                    case ("MTDRetainageHeld"):
                        break;
                    case ("MTDSubcontractCost"):
                        break;
                    case ("MTDUnits"):
                        break;
                    case ("MTDWorkBilled"):
                        break;
                    case ("NMAprvdEstimateChgs"):
                        break;
                    case ("NMAprvdSchdValueChgs"):
                        break;
                    case ("NMCost"):
                        break;
                    case ("NMDollarsPaid"):
                        break;
                    case ("NMEquipmentCost"):
                        break;
                    case ("NMEquipmentUnits"):
                        break;
                    case ("NMLaborCost"):
                        break;
                    case ("NMLaborUnits"):
                        break;
                    case ("NMMaterialCost"):
                        break;
                    case ("NMOtherCost"):
                        break;
                    case ("NMOverheadCost"):
                        break;
                    case ("NMProductionUnits"):
                        break;
                    case ("NMRetainageHeld"):
                        break;
                    case ("NMSubcontractCost"):
                        break;
                    case ("NMUnits"):
                        break;
                    case ("NMWorkBilled"):
                        break;
                    // OperatorStamp gets no flags from this switch, so its required and read-only
                    // state come only from the initializer.
                    case ("OperatorStamp"):
                        break;
                    case ("OriginalCommitment"):
                        break;
                    case ("OriginalEstimate"):
                        break;
                    case ("OriginalEstimateUnits"):
                        break;
                    case ("OrigProductionUnitsEst"):
                        break;
                    case ("OrigScheduledValue"):
                        break;
                    case ("OverheadTable"):
                        break;
                    case ("PendingCommitmentChangs"):
                        break;
                    case ("PendingEstimateChanges"):
                        break;
                    case ("PendingEstUnitChanges"):
                        break;
                    case ("PercentComplete"):
                        break;
                    case ("PndngProdctnUnitChgs"):
                        break;
                    case ("PotentialSchdldValChgs"):
                        break;
                    case ("PreviousPercentComplete"):
                        break;
                    case ("ProductionUnitDesc"):
                        break;
                    case ("QTDAprvdEstimateChgs"):
                        break;
                    case ("QTDAprvdSchdValueChgs"):
                        break;
                    case ("QTDCost"):
                        break;
                    case ("QTDDollarsPaid"):
                        break;
                    case ("QTDProductionUnits"):
                        break;
                    case ("QTDRetainageHeld"):
                        break;
                    case ("QTDUnits"):
                        break;
                    case ("QTDWorkBilled"):
                        break;
                    case ("RevisedCommitment"):
                        break;
                    case ("RevisedCompDate"):
                        break;
                    case ("RevisedProdctnUnitsEst"):
                        break;
                    case ("RevisedScheduledValue"):
                        break;
                    case ("RevisedStartDate"):
                        break;
                    // RowID and RowVersion match cases that set nothing, so unlike PrimaryKey they
                    // are not marked read-only by this method.
                    case ("RowID"):
                        break;
                    case ("RowVersion"):
                        break;
                    case ("SendCosttoBillings"):
                        break;
                    case ("Status"):
                        break;
                    case ("StoredMaterial"):
                        break;
                    case ("SubmittedSchdldValChgs"):
                        break;
                    // The Taxon cases use the entity's spelling exactly, including
                    // TaxonWTDDollarsPd; if the property is renamed, only the matching label
                    // changes which case is hit, and the outcome is the same either way.
                    case ("TaxonJTDCost"):
                        break;
                    case ("TaxonJTDDollarsPaid"):
                        break;
                    case ("TaxonLMCost"):
                        break;
                    case ("TaxonLMDollarsPaid"):
                        break;
                    case ("TaxonLWCost"):
                        break;
                    case ("TaxonLWDollarsPaid"):
                        break;
                    case ("TaxonMTDCost"):
                        break;
                    case ("TaxonMTDDollarsPaid"):
                        break;
                    case ("TaxonNMCost"):
                        break;
                    case ("TaxonNMDollarsPaid"):
                        break;
                    case ("TaxonQTDCost"):
                        break;
                    case ("TaxonQTDDollarsPaid"):
                        break;
                    case ("TaxonWTDCost"):
                        break;
                    case ("TaxonWTDDollarsPd"):
                        break;
                    case ("TaxonYTDCost"):
                        break;
                    case ("TaxonYTDDollarsPaid"):
                        break;
                    // The Total commitment and estimate cases leave the metadata unchanged, so
                    // their lengths come only from GetFieldLength.
                    case ("TotalEquipmentCommitmnt"):
                        break;
                    case ("TotalEquipmentEstimate"):
                        break;
                    case ("TotalEquipmentUnitsEst"):
                        break;
                    case ("TotalEstimate"):
                        break;
                    case ("TotalEstimateUnits"):
                        break;
                    case ("TotalLaborCommitment"):
                        break;
                    case ("TotalLaborEstimate"):
                        break;
                    case ("TotalLaborUnitsEst"):
                        break;
                    case ("TotalMaterialCommitment"):
                        break;
                    case ("TotalMaterialEstimate"):
                        break;
                    case ("TotalOtherCommitment"):
                        break;
                    case ("TotalOtherEstimate"):
                        break;
                    case ("TotalOverheadCommitment"):
                        break;
                    case ("TotalOverheadEst"):
                        break;
                    case ("TotalSubCommitment"):
                        break;
                    case ("TotalSubcontractEst"):
                        break;
                    case ("UseEmplWorkStateLocal"):
                        break;
                    case ("VerblOkySchdldValChgs"):
                        break;
                    case ("WTDCost"):
                        break;
                    case ("WTDDollarsPaid"):
                        break;
                    case ("WTDEquipmentCost"):
                        break;
                    case ("WTDEquipmentUnits"):
                        break;
                    case ("WTDLaborCost"):
                        break;
                    case ("WTDLaborUnits"):
                        break;
                    case ("WTDProductionUnits"):
                        break;
                    case ("WTDUnits"):
                        break;
                    case ("YTDAprvdEstimateChgs"):
                        break;
                    case ("YTDAprvdSchdValueChgs"):
                        break;
                    case ("YTDCost"):
                        break;
                    case ("YTDDollarsPaid"):
                        break;
                    case ("YTDProductionUnits"):
                        break;
                    case ("YTDRetainageHeld"):
                        break;
                    case ("YTDUnits"):
                        break;
                    case ("YTDWorkBilled"):
                        break;
                    // Properties with no label, including any later added to JCMCostCode, fall
                    // through here with no extra flags.
                    default:
                        break;
                }

                // Dictionary.Add throws ArgumentException if a key is already present, which would
                // stop the whole build instead of replacing the earlier entry.
                jcmCostCodeMetadata.Add(jcmCostCodeProperty.Name, metadata);
            }

            // If JCMCostCode has no public properties, the result is an empty dictionary and the
            // repository is never queried.
            return jcmCostCodeMetadata;
        }
    }
}
