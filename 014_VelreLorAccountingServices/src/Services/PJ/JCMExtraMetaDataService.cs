/*
 * Builds a dictionary of display and editing metadata for every public property of the JCMExtra
 * entity, keyed by property name. For each property, reflection supplies the name and type, and
 * the injected repository supplies a field length that becomes both the formatted and the
 * unformatted maximum. A switch on the property name then marks PrimaryKey and Job as required and
 * read-only, and makes Description and Extra required and visible. It gives both of those a custom
 * description; the one for Extra comes from the base class, which holds the description service
 * passed to its constructor. Every other property, whether the switch lists it or not, keeps only
 * the values set before the switch.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Interfaces.Service.JC.MetaData;
using VelreLor.AccountingServices.Services.Common.MetaData;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// GetCustomDescription comes from MetaDataServiceBase, which is why the description service is
    /// handed to the base constructor instead of being stored here.
    /// </summary>
    public class JCMExtraMetaDataService : MetaDataServiceBase, IJCMExtraMetaDataService
    {
        /// <summary>
        /// Source of per-column field lengths, queried once for each JCMExtra property every time
        /// CreateMetadata runs.
        /// </summary>
        private readonly IJCMExtraRepository _jcmExtraRepository;

        /// <summary>
        /// A null repository fails here with ArgumentNullException, so CreateMetadata never has to
        /// check it; the description service goes straight to the base constructor.
        /// </summary>
        public JCMExtraMetaDataService(IJCMExtraRepository extraRepository, ISQLCustomDescriptionService customDescriptionService) : base(customDescriptionService)
        {
            this._jcmExtraRepository = extraRepository ?? throw new ArgumentNullException(nameof(extraRepository));
        }

        /// <summary>
        /// A new dictionary is built on each call and nothing is cached, so every call repeats the
        /// reflection and the per-property repository lookups. An entity with no public properties
        /// would yield an empty dictionary.
        /// </summary>
        public Dictionary<string, PropertyMetadata> CreateMetadata()
        {
            Dictionary<string, PropertyMetadata> list = new Dictionary<string, PropertyMetadata>();
            // GetProperties() with no binding flags returns public instance and static properties,
            // inherited public ones included, in no guaranteed order; order does not matter
            // because the results are keyed by name.
            foreach (var item in typeof(JCMExtra).GetProperties())
            {
                // Type.ToString gives the full CLR name, so a string property is recorded as
                // "System.String" and a nullable decimal as "System.Nullable`1[System.Decimal]",
                // not as a short alias.
                var type = item.PropertyType.ToString();
                // The length is looked up by the C# property name and stored exactly as returned,
                // with no range check in this method.
                var length = this._jcmExtraRepository.GetFieldLength<JCMExtra>(item.Name);
                // Formatted and unformatted maximums come from the same value, so for every
                // JCMExtra property they are equal as built here.
                var unformattedLength = length;
                // Only the name, the type and the two lengths are set here. The switch below adds
                // flags for a few names, and any property it does not change is stored with just
                // these four values.
                PropertyMetadata p = new PropertyMetadata
                {
                    Name = item.Name,
                    FieldType = type,
                    FormattedMaxLength = length,
                    UnformattedMaxLength = unformattedLength,
                };

                // Matching is on the exact, case-sensitive property name. A name that is not
                // listed and a listed case that only breaks end the same way, with p unchanged.
                switch (item.Name)
                {


                    // Key columns are required and read-only, so they must be present but cannot
                    // be edited; Job gets the same treatment below.
                    case "PrimaryKey":
                        p.RequiredField = true;
                        p.ReadOnly = true;

                        break;
                    case "Job":
                        p.RequiredField = true;
                        p.ReadOnly = true;
                        break;
                    // Description gets a fixed label, unlike Extra, which resolves its label
                    // through the base-class lookup.
                    case "Description":
                        p.RequiredField = true;
                        p.Visible = true;
                        p.CustomDescription = "Description";
                        break;
                    case "Extra":
                        p.RequiredField = true;
                        p.Visible = true;

                        // With customID 15, the concatenation below yields the key "[15I]": the
                        // number sits between a leading bracket and the suffix "I]".
                        int customID = 15;
                        string customDescKey = "[" + customID + "I]";
                        // Whatever the base lookup returns for "[15I]" becomes the label, so the
                        // text shown for Extra depends on the description service, not on this
                        // class.
                        p.CustomDescription = GetCustomDescription(customDescKey);
                        break;

                    // From here to the end of the switch, every case only breaks. None of them
                    // sets RequiredField, ReadOnly, Visible or CustomDescription, so those keep
                    // whatever a new PropertyMetadata starts with.
                    case "FinanceChargeFlatRate":
                        break;

                    case "FinanceChargePercentage":
                        break;

                    case "FinanceChargeType":
                        break;

                    case "Item":
                        break;

                    // The JTD, LM, MTD, NM, QTD, WTD and YTD period columns all fall into this
                    // pattern. To give one of them a flag, put the assignment inside its own case
                    // before that case's break.
                    case "JTDAdjustment":
                        break;

                    case "JTDAprvdContractChgs":
                        break;

                    case "JTDAprvdEstimateChgs":
                        break;

                    case "JTDCost":
                        break;

                    case "JTDDollarsPaid":
                        break;

                    case "JTDEquipmentCost":
                        break;

                    case "JTDEquipmentDollarsPd":
                        break;

                    case "JTDEquipmentUnits":
                        break;

                    case "JTDLaborCost":
                        break;

                    case "JTDLaborDollarsPaid":
                        break;

                    case "JTDLaborUnits":
                        break;

                    case "JTDMaterialCost":
                        break;

                    case "JTDMaterialDollarsPaid":
                        break;

                    case "JTDOtherCost":
                        break;

                    case "JTDOtherDollarsPaid":
                        break;

                    case "JTDOverheadCost":
                        break;

                    case "JTDOverheadDollarsPaid":
                        break;

                    case "JTDPayments":
                        break;

                    case "JTDRetainageHeld":
                        break;

                    case "JTDSubcontractCost":
                        break;

                    case "JTDSubDollarsPaid":
                        break;

                    case "JTDWorkBilled":
                        break;

                    case "LabHrsToComp":
                        break;

                    case "LastCostUpdate":
                        break;

                    case "LastDraw":
                        break;

                    case "LMAdjustment":
                        break;

                    case "LMAprvdContractChgs":
                        break;

                    case "LMAprvdEstimateChgs":
                        break;

                    case "LMCost":
                        break;

                    case "LMDollarsPaid":
                        break;

                    case "LMEquipmentCost":
                        break;

                    case "LMEquipmentUnits":
                        break;

                    case "LMLaborCost":
                        break;

                    case "LMLaborUnits":
                        break;

                    case "LMMaterialCost":
                        break;

                    case "LMOtherCost":
                        break;

                    case "LMOverheadCost":
                        break;

                    case "LMPayments":
                        break;

                    case "LMRetainageHeld":
                        break;

                    case "LMSubcontractCost":
                        break;

                    case "LMWorkBilled":
                        break;

                    case "LWCost":
                        break;

                    case "LWDollarsPaid":
                        break;

                    case "MscCatAmt1":
                        break;

                    case "MscCatAmt2":
                        break;

                    case "MscCatAmt3":
                        break;

                    case "MscCatAmt4":
                        break;

                    case "MscCCAmt5":
                        break;

                    case "MscCCAmt6":
                        break;

                    case "MscExtraAmt1":
                        break;

                    case "MscExtraAmt2":
                        break;

                    case "MscExtraAmt3":
                        break;

                    case "MTDAdjustment":
                        break;

                    case "MTDAprvdContractChgs":
                        break;

                    case "MTDAprvdEstimateChgs":
                        break;

                    case "MTDCost":
                        break;

                    case "MTDDollarsPaid":
                        break;

                    case "MTDEquipmentCost":
                        break;

                    case "MTDEquipmentUnits":
                        break;

                    case "MTDLaborCost":
                        break;

                    case "MTDLaborUnits":
                        break;

                    case "MTDMaterialCost":
                        break;

                    case "MTDOtherCost":
                        break;

                    case "MTDOverheadCost":
                        break;

                    case "MTDPayments":
                        break;

                    case "MTDRetainageHeld":
                        break;

                    case "MTDSubcontractCost":
                        break;

                    case "MTDWorkBilled":
                        break;

                    case "NMAdjustment":
                        break;

                    case "NMAprvdContractChgs":
                        break;

                    case "NMAprvdEstimateChgs":
                        break;

                    case "NMCost":
                        break;

                    case "NMDollarsPaid":
                        break;

                    case "NMEquipmentCost":
                        break;

                    case "NMEquipmentUnits":
                        break;

                    case "NMLaborCost":
                        break;

                    case "NMLaborUnits":
                        break;

                    case "NMMaterialCost":
                        break;

                    case "NMOtherCost":
                        break;

                    case "NMOverheadCost":
                        break;

                    case "NMPayments":
                        break;

                    case "NMRetainageHeld":
                        break;

                    case "NMSubcontractCost":
                        break;

                    case "NMWorkBilled":
                        break;

                    case "OperatorStamp":
                        break;

                    case "OriginalCommitment":
                        break;

                    case "OriginalContractAmount":
                        break;

                    case "OriginalEstimate":
                        break;

                    case "PendingCommitmentChangs":
                        break;

                    case "PendingEstimateChanges":
                        break;

                    case "PercentComplete":
                        break;

                    case "PotentialContractChangs":
                        break;

                    case "QTDAdjustment":
                        break;

                    case "QTDAprvdContractChgs":
                        break;

                    case "QTDAprvdEstimateChgs":
                        break;

                    case "QTDCost":
                        break;

                    case "QTDDollarsPaid":
                        break;

                    case "QTDPayments":
                        break;

                    case "QTDRetainageHeld":
                        break;

                    case "QTDWorkBilled":
                        break;

                    case "RevisedCommitment":
                        break;

                    case "RevisedCompDate":
                        break;

                    case "RevisedContractAmount":
                        break;

                    case "RevisedStartDate":
                        break;

                    // RowID and RowVersion get no settings, so unlike PrimaryKey they are not
                    // marked required or read-only by this method.
                    case "RowID":
                        break;

                    case "RowVersion":
                        break;

                    case "State":
                        break;

                    case "Status":
                        break;

                    case "StoredMaterial":
                        break;

                    case "SubmittedContractChangs":
                        break;

                    case "TaxonJTDCost":
                        break;

                    case "TaxonJTDDollarsPaid":
                        break;

                    case "TaxonLMCost":
                        break;

                    case "TaxonLMDollarsPaid":
                        break;

                    case "TaxonLWCost":
                        break;

                    case "TaxonLWDollarsPaid":
                        break;

                    case "TaxonMTDCost":
                        break;

                    case "TaxonMTDDollarsPaid":
                        break;

                    case "TaxonNMCost":
                        break;

                    case "TaxonNMDollarsPaid":
                        break;

                    case "TaxonQTDCost":
                        break;

                    case "TaxonQTDDollarsPaid":
                        break;

                    case "TaxonWTDCost":
                        break;

                    case "TaxonWTDDollarsPd":
                        break;

                    case "TaxonYTDCost":
                        break;

                    case "TaxonYTDDollarsPaid":
                        break;

                    case "TotalEquipmentCommitmnt":
                        break;

                    case "TotalEquipmentEstimate":
                        break;

                    case "TotalEquipmentUnitsEst":
                        break;

                    case "TotalEstimate":
                        break;

                    case "TotalLaborCommitment":
                        break;

                    case "TotalLaborEstimate":
                        break;

                    case "TotalLaborUnitsEst":
                        break;

                    case "TotalMaterialCommitment":
                        break;

                    case "TotalMaterialEstimate":
                        break;

                    case "TotalOtherCommitment":
                        break;

                    case "TotalOtherEstimate":
                        break;

                    case "TotalOverheadCommitment":
                        break;

                    case "TotalOverheadEstimate":
                        break;

                    case "TotalSubCommitment":
                        break;

                    case "TotalSubcontractEst":
                        break;

                    case "TotalTaxAmount":

                        break;

                    case "VerbalOkayContrctChngs":
                        break;

                    case "WTDCost":
                        break;

                    case "WTDDollarsPaid":
                        break;

                    case "WTDEquipmentCost":
                        break;

                    case "WTDEquipmentUnits":
                        break;

                    case "WTDLaborCost":
                        break;

                    case "WTDLaborUnits":
                        break;

                    case "YTDAdjustment":
                        break;

                    case "YTDAprvdContractChgs":
                        break;

                    case "YTDAprvdEstimateChgs":
                        break;

                    case "YTDCost":
                        break;

                    case "YTDDollarsPaid":
                        break;

                    case "YTDPayments":
                        break;

                    case "YTDRetainageHeld":
                        break;

                    case "YTDWorkBilled":
                        break;

                    // ZIPCode is the last listed name; after the switch, every property, listed or
                    // not, is added to the dictionary.
                    case "ZIPCode":
                        break;


                }
                // Dictionary.Add throws ArgumentException on a repeated key instead of overwriting
                // it. Keys use the default case-sensitive comparer, so callers must look metadata
                // up by the exact property name, such as "JTDCost".
                list.Add(item.Name, p);
            }

            // The result holds one entry for each property that GetProperties returned.
            return list;
        }
    }
}
