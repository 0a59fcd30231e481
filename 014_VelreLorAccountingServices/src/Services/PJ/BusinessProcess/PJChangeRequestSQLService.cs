using Unity;

using VelreLor.AccountingCore.DTO;

using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingSQLRepositories;
using Sage.SUDA.dbo;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Implements the IPJChangeRequestSQLService interface.
    /// </summary>
    public class PJChangeRequestSQLService : IPJChangeRequestSQLService
    {
        private readonly IPJChangeRequestSQLRepository _repository;
        private readonly IPJChangeRequestSQLServiceValidator _validator;
        private readonly IPJDAddOnSQLRepository _pjdAddOnSQLRepository;
        private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;

        /// <summary>
        /// Every dependency is resolved from the container once, when the service is created.
        /// </summary>
        public PJChangeRequestSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IPJChangeRequestSQLRepository>();
            _validator = container.Resolve<IPJChangeRequestSQLServiceValidator>();
            _pjdAddOnSQLRepository = container.Resolve<IPJDAddOnSQLRepository>();
            _sqlCustomDescriptionService = container.Resolve<ISQLCustomDescriptionService>();
        }

        /// <summary>
        /// Gets the list of Change Requests given  Job and other filter parameters in PJD_DOCUMENT__CHANGE_REQUEST_Thin.
        /// </summary>
        /// <param name="selectProperties">An object containing all the details required for the query.</param>
        /// <returns>
        /// Returns the list of Change Requests.
        /// </returns>
        public PJD_DOCUMENT__CHANGE_REQUEST_Thin.EnhancedList GetChangeRequests(PJChangeRequestListDTO selectProperties)
        {

            // The errors sequence may be enumerated twice here, once by Any and once by ToList.
            IEnumerable<string> errors = _validator.ValidateRequest(selectProperties);

            if (errors.Any())
            {
                throw (new ValidationException(string.Empty, string.Empty, errors.ToList()));
            }

            return _repository.GetChangeRequests(selectProperties);

        }

        /// <summary>
        /// Gets the count of the records with a workflow status of 'Pending' or 'Proposed'
        /// in the PJD_DOCUMENT__CHANGE_REQUEST_Thin view. If the job is passed in, it applies this filter as well.
        /// </summary>
        /// <param name="job">Job used to filter the count.</param>
        /// <returns>
        /// Returns the count of Change Requests.
        /// </returns>
        public long GetUnapprovedCount(string job)
        {
            // A null or blank job is not validated and is passed to the repository as is, which
            // then counts across all jobs.
            if (!string.IsNullOrWhiteSpace(job))
            {
                _validator.ValidateJob(job);
            }

            return _repository.GetUnapprovedCount(job);
        }

        /// <summary>
        /// Gets the Change Requests Add Ons detail in add on view for PriceCostEsimate screens given  Job, Change Request Index.
        /// </summary>
        /// <param name="selectProperties">An object containing all the details required for the query.</param>
        /// <returns>
        /// The Add Ons for the Change Request each row. tains Change Request Cost Code Details and Add ons details for each code only when add ons exists for the code.
        /// </returns>
        public PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList GetChangeRequestAddOns(PJCRPriceCostEstimateListDTO selectProperties)
        {

            IEnumerable<string> errors = _validator.ValidateAddOnRequest(selectProperties);

            IList<string> errorsList = errors as IList<string> ?? errors.ToList();

            if (errorsList.Any())
            {
                throw (new ValidationException(string.Empty, string.Empty, errorsList));
            }

            return _pjdAddOnSQLRepository.GetChangeRequestAddOns(selectProperties);

        }

        /// <summary>
        /// Check if Change Request Index exist in view.
        /// </summary>
        /// <param name="crIndex">The Change Index that needs to be checked.</param>
        /// <returns>
        /// A bool indicating if the change index exist in the view or not.
        /// </returns>
        public bool Exists(double crIndex)
        {
            // Indexes below 1 return false without a database call.
            if (crIndex < 1)
            {
                return false;
            }

            return _repository.Exists(crIndex);
        }

        /// <summary>
        /// Gets a list of all the contacts associted with the CR Index that is passed in.
        /// </summary>
        /// <param name="documentIndex">The Document Index for the Contact Records.</param>
        /// <returns>Records retrieved from the PJD_DOCUMENT__DOCUMENT_CONTACT_View view.</returns>
        public IEnumerable<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> GetContactRecordsByID(double documentIndex)
        {
            // The document index is validated before the repository is queried.
            _validator.ValidateDocumentIndex(documentIndex);

            return _repository.GetContactRecordsByID(documentIndex);
        }

        /// <summary>
        /// Groups the flat view detail rows by View_Index and builds one view DTO per index, each
        /// with one column entry per row.
        /// </summary>
        public IEnumerable<PriceCostEstimateViewDTO> GetAllPriceCostEstimateViews()
        {
            IReadOnlyCollection<PJVViewDetailsView> viewData = _repository.GetAllPriceCostEstimateViews();
            List<PriceCostEstimateViewDTO> views = new List<PriceCostEstimateViewDTO>();
            Dictionary<double?, List<PJVViewDetailsView>> viewDataByViewIndex = new Dictionary<double?, List<PJVViewDetailsView>>();

            foreach (PJVViewDetailsView columnData in viewData)
            {
                // Rows that are null or have no View_Index are dropped, so every dictionary key is
                // non-null.
                if (columnData != null && columnData.View_Index != null)
                {
                    if (!viewDataByViewIndex.ContainsKey(columnData.View_Index))
                    {
                        viewDataByViewIndex[columnData.View_Index] = new List<PJVViewDetailsView>();
                    }

                    viewDataByViewIndex[columnData.View_Index].Add(columnData);
                }
            }

            // Views come out in the order their index was first seen in the repository data.
            foreach (double? viewIndex in viewDataByViewIndex.Keys)
            {
                // Keys are never null after the filter above, so the default value is only a
                // formality for the lookup.
                double viewIndexValue = viewIndex ?? default(double);
                List<PJVViewDetailsView> columnDataList = viewDataByViewIndex[viewIndexValue];

                // View-level fields are taken from the first row of the group. They are assumed to
                // be the same on every row of one view.
                PriceCostEstimateViewDTO cqSetup = new PriceCostEstimateViewDTO
                {
                    ViewIndex = viewIndexValue,
                    FreezeColumn = columnDataList[0].FreezeColumn ?? default(double),
                    ViewMethod = GetCustomLabelForViewMethod(GetCaseInsensitiveEnumElement<PJDChangeRequestPricingMethod>((columnDataList[0].View_Method))),
                    ViewType = GetCaseInsensitiveEnumElement<PriceCostEstimateViewType>(columnDataList[0].View_Type),
                    Name = GetCustomLabelForViewName(GetCaseInsensitiveEnumElement<PriceCostEstimateViewName>((columnDataList[0].Name))),
                    ColumnData = new List<PriceCostEstimateColumnData>()

                };
                views.Add(cqSetup);

                foreach (PJVViewDetailsView columnData in columnDataList)
                {
                    // Null sequence, sort and visibility values become 0, 0 and false.
                    PriceCostEstimateColumnData priceCostEstimateColumnData = new PriceCostEstimateColumnData()
                    {
                        ColumnSequence = columnData.Column_Sequence ?? default(double),
                        Sort = columnData.Sort ?? default(double),
                        Visible = columnData.Visible ?? default(bool),
                        ColumnName = ColumnNameMapper.COLUMN_NAME_MAP
                                        .ContainsKey(columnData.Column_Name) ?
                                        ColumnNameMapper.COLUMN_NAME_MAP[columnData.Column_Name]
                                        : ColumnNameMapper.TitleCaseToUnderscore(columnData.Column_Name)
                    };
                    cqSetup.ColumnData.Add(priceCostEstimateColumnData);
                }
            }

            return views;
        }

        /// <summary>
        /// Maps a pricing method to a custom description key. Any method without a key gets an
        /// empty label.
        /// </summary>
        private string GetCustomLabelForViewMethod(PJDChangeRequestPricingMethod method)
        {
            int customLabelKey;
            switch (method)
            {
                case PJDChangeRequestPricingMethod.LumpSum:
                    customLabelKey = 673;
                    break;
                case PJDChangeRequestPricingMethod.TimeAndMaterial:
                    customLabelKey = 672;
                    break;
                default:
                    return string.Empty;
            }
            // The lookup key has the form "[" + number + "I]", for example "[673I]" for lump sum.
            return _sqlCustomDescriptionService.GetCustomDescription("[" + customLabelKey + "I]");
        }

        /// <summary>
        /// Maps a view name to a custom description key. Unlisted names get an empty label.
        /// </summary>
        private string GetCustomLabelForViewName(PriceCostEstimateViewName view)
        {
            int customLabelKey;
            switch (view)
            {
                case PriceCostEstimateViewName.Default:
                    customLabelKey = 676;
                    break;
                case PriceCostEstimateViewName.Costs_Prices:
                    customLabelKey = 674;
                    break;
                case PriceCostEstimateViewName.Quantities:
                    customLabelKey = 677;
                    break;
                case PriceCostEstimateViewName.Subcontracts:
                    customLabelKey = 675;
                    break;
                default:
                    return string.Empty;
            }
            return _sqlCustomDescriptionService.GetCustomDescription("[" + customLabelKey + "I]");
        }

        /// <summary>
        /// Called to validate change request created with existing reference number
        /// </summary>
        /// <param name="request">The PJChangeRequestExistingNumberDTO being validated for creating a new change request.</param>
        /// <returns>Model is returned with "Exist" true if the change request already exist for a Job.</returns>
        public PJChangeRequestExistingNumberOutputDTO CheckIfNumberExist(PJChangeRequestExistingNumberDTO request)
        {
            // Input is validated before the existence query, so request is read only after it has
            // passed the validator.
            _validator.ValidateExistingNumberInput(request);
            PJChangeRequestExistingNumberOutputDTO output = new PJChangeRequestExistingNumberOutputDTO();

            output.Exist = _repository.CheckIfNumberExist(request);
            // A message is set only when the number already exists for the job. Otherwise Message
            // keeps its default.
            if (output.Exist)
            {
                output.Message = string.Format(CultureInfo.InvariantCulture, ValidationMessages.ChangeRequestNumberAlreadyExistsForJob, request.ChangeRequestNumber);
            }

            return output;
        }

        /// <summary>
        /// Find the enum value in provided list.
        /// E.g., Time and Material or TimeAndMaterial.
        /// </summary>
        /// <typeparam name="T">The enum type</typeparam>
        /// <param name="value">The input value</param>
        /// <returns>The enum value</returns>
        private T GetCaseInsensitiveEnumElement<T>(string value)
        {
            // Removes all whitespace and lowercases the text, so "Time and Material" and
            // "TimeAndMaterial" both become "timeandmaterial". Lowercasing uses the current
            // culture on both sides.
            value = new string(value.ToLower(CultureInfo.CurrentCulture).Where(c => !char.IsWhiteSpace(c)).ToArray());
            // The first enum member whose lowercased name matches is returned. With no match,
            // default(T) is returned, which is the member whose value is zero.
            foreach (T element in Enum.GetValues(typeof(T)))
            {
                if (element.ToString().ToLower(CultureInfo.CurrentCulture).Equals(value))
                {
                    return element;
                }
            }

            return default(T);
        }
    }

    /// <summary>
    /// This class stores the maping of the column name in the C# object with that in the database.
    /// Such mapping is required as the column names are different in the two cases. For example the column name 
    /// "CostAmount" in the C# code corresponds to the column name "Cost" in the database. 
    /// </summary>
    internal class ColumnNameMapper
    {
        /// <summary>
        /// Private constructor to prevent instantiation.
        /// </summary>
        private ColumnNameMapper() { }

        /// <summary>
        /// Converts a string from TitleCase to an underscore separated string.
        /// </summary>
        /// <returns>The underscore separated string</returns>
        public static string TitleCaseToUnderscore(string s)
        {
            // Inserts an underscore before every capital letter except the first character. For
            // example, "CostCode" becomes "Cost_Code". Runs of capitals are split one by one, so
            // "ABC" becomes "A_B_C".
            return System.Text.RegularExpressions.Regex.Replace(s, "(?<=.)([A-Z])", "_$0");
        }

        /// <summary>
        /// A dictionary that stores the mapping between SQL PJ column names and the PJ column names in the C# object.
        /// The C# object stores the column names in TitleCase hwoever SQL PJ uses an underscore. This dictionary
        /// stores the column names that do not map directly in the two cases.
        /// </summary>
        public static readonly Dictionary<string, string> COLUMN_NAME_MAP = new Dictionary<string, string>()
        {
            //Column headers with PJ object names/fields mismatch between SQL PJ and the PJ object fields/names in the C# code
            { "CostAmount", "Cost"},
            { "Number","Item_Number"},
            { "ProductionUnitDescription","Production_Unit_Descript"},
            { "LaborUnitPrice", "Labor_Price_Per_Unit" },
            { "LaborPriceAmount", "Labor_Price" },
            { "LaborUnitCost", "Labor_Cost_Per_Unit" },
            { "LaborCostAmount", "Labor_Cost" },
            { "MaterialUnitPrice", "Material_Price_Per_Unit" },
            { "MaterialPriceAmount", "Material_Price" },
            { "MaterialUnitCost", "Material_Cost_Per_Unit" },
            { "MaterialCostAmount", "Material_Cost" },
            { "EquipmentUnitPrice", "Equipment_Price_Per_Unit" },
            { "EquipmentPriceAmount", "Equipment_Price" },
            { "EquipmentUnitCost", "Equipment_Cost_Per_Unit" },
            { "EquipmentCostAmount", "Equipment_Cost" },
            { "SubcontractUnitPrice", "Subcontract_PriceUnit" },
            { "SubcontractPriceAmount", "Subcontract_Price" },
            { "SubcontractUnitCost", "Subcontract_Cost_Per_Unit" },
            { "SubcontractCostAmount", "Subcontract_Cost" },
            { "OtherUnitPrice", "Other_Price_Per_Unit" },
            { "OtherPriceAmount", "Other_Price" },
            { "OtherUnitCost", "Other_Cost_Per_Unit" },
            { "OtherCostAmount", "Other_Cost" },
            { "OverheadUnitPrice", "Overhead_Price_Per_Unit" },
            { "OverheadPriceAmount", "Overhead_Price" },
            { "OverheadUnitCost", "Overhead_Cost_Per_Unit" },
            { "OverheadCostAmount", "Overhead_Cost" },
            { "TotalAmount", "Total_Price" },
            { "QuoteRequestDate", "Requested_Date" },
            { "QuoteDueDate", "Response_Due_Date" },
            { "QuoteNumber", "Reference_Number" },
            { "QuoteDate", "Price_Date" },
            { "QuoteAmount", "Vendor_Price" },
            { "QuoteReceivedDate", "Received_From_Vendor_On" },
            { "CommittmentNumber", "Commitment" },
            { "CommitmentCONumber", "Commitment_CO" },
            { "PhaseCodeItem", "Phase_Code__Item" },
            //CD Columns with different PJ field names for the same column
            { "MiscCheckbox", "Cd_Misc" },
            { "MiscDate", "Cd_Misc_Date" },
            { "MiscText", "Cd_Misc_Text" },
            { "MiscList", "Cd_Misc_List" },
            { "MiscContact", "Cd_Misc_Contact" },
            { "MiscAmount", "Cd_Misc_Amount" },

        };
    }
}
