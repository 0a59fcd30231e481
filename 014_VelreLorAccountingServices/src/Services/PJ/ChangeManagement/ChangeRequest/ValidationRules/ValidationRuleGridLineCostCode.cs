/*
 * Rejects a pricing grid line that has no cost code but carries cost for its pricing method,
 * unless the header's estimate status is CostItems. A null result means the line passed.
 */
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
	internal class ValidationRuleGridLineCostCode : ValidationRule
	{
		private readonly PJDCRPricingGridLineDTO _request;
		private readonly PJDCRHeader _header;

		public ValidationRuleGridLineCostCode(PJDCRPricingGridLineDTO request, ISQLCustomDescriptionService sqlCustomDescriptionService, PJDCRHeader header)
		{
			_request = request;
			SQLCustomDescriptionService = sqlCustomDescriptionService;
			_header = header;
		}

		public override ValidationResult Validate()
		{
			// With status CostItems, the rest of the check is skipped, whatever the cost code and
			// costs are.
			if (_header.Estimate_Status == (short)PJDCRAEstimateStatus.CostItems)
			{
				return null;
			}
			double[] lumpSumCosts =
			{
				_request.Labor_Cost, _request.Material_Cost, _request.Equipment_Cost, _request.Subcontract_Cost,
				_request.Other_Cost, _request.Overhead_Cost
			};

			// Any nonzero bucket, negative ones included, counts as cost for a lump sum line; for
			// example, Other_Cost -5 with an empty cost code fails.
			bool CheckCostsForLumSum()
			{
				return _request.Pricing_Method == (short)PJDChangeRequestPricingMethod.LumpSum &&
				       lumpSumCosts.Any(x => x != 0.0);
			}

			bool CheckCostsForTimeAndMaterial()
			{
				return _request.Pricing_Method == (short)PJDChangeRequestPricingMethod.TimeAndMaterial &&
				       _request.Cost != 0;
			}

			// A line that has a cost code always passes, whatever its costs.
			if (string.IsNullOrEmpty(_request.Cost_Code))
			{
				if (CheckCostsForLumSum() || CheckCostsForTimeAndMaterial())
				{
					return FailValidationCustomized(ValidationMessages.EstimatesAlreadySent, string.Empty);
				}
			}

			return null;
		}	
	}
}
