/*
 * Checks the categories on a pricing grid line against the job cost control setting and the line's
 * pricing method. Validate first reads Category_Usage. When the value is not 1, any category on
 * the line fails. When it is 1, lump sum lines are checked per cost bucket, and time and material
 * lines are checked through their single Category and Cost. A returned null means the line passed.
 * A failure carries a formatted message that names the job, cost code, extra or bucket involved.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
	internal class ValidationRuleGridLineCategory : ValidationRule
	{
		private readonly PJDCRPricingGridLineDTO _request;
		private readonly PJDCRHeader _header;
		private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;
		private readonly IJCCategoryServiceValidator _categoryValidator;

		public ValidationRuleGridLineCategory(PJDCRPricingGridLineDTO request, ISQLCustomDescriptionService sqlCustomDescriptionService, PJDCRHeader header, IJCCostControlSettingsRepository jcCostControlSettingsRepository, IJCCategoryServiceValidator categoryValidator)
		{
			_request = request;
			SQLCustomDescriptionService = sqlCustomDescriptionService;
			_header = header;
			_jcCostControlSettingsRepository = jcCostControlSettingsRepository;
			_categoryValidator = categoryValidator;
		}

		public override ValidationResult Validate()
		{
 			// The settings are read before the pricing method is looked at, so every validation
 			// makes one repository call.
 			bool categoryIsRequired = GetCategoryUsage();
			PJDChangeRequestPricingMethod pricingMethod = (PJDChangeRequestPricingMethod)_request.Pricing_Method;
			if (!categoryIsRequired)
			{
				// Example: with Category_Usage 0, a lump sum line with Material_Category "M" fails
				// and names the header's job, while a line with no categories passes.
				if(ShouldNotProvideCategory(pricingMethod))
				{
					return FailValidationCustomized(ValidationMessages.ShouldNotUseCategories, _header.Job);
				}
				return null;
			}
	
			switch (pricingMethod)
			{
				case PJDChangeRequestPricingMethod.LumpSum:
					return ValidateLumpSumCategories();
				case PJDChangeRequestPricingMethod.TimeAndMaterial:
					return ValidateTimeAndMaterialCategories();
				// Pricing methods other than these two pass without further checks.
				default:
					return null;
			}
		}

		private bool GetCategoryUsage()
		{
			var jcCostControlSettings = _jcCostControlSettingsRepository.Get();
			// Only the value 1 counts as required, so any other stored value takes the branch
			// where categories must be absent.
			return jcCostControlSettings.Category_Usage == 1;
		} 
		
		private ValidationResult ValidateLumpSumCategories()
		{
			string lumpSumCategory = _request.GetLumpSumCategory();
			// If any bucket has a category, the first one found is checked as a combination, and
			// the per-bucket cost requirements are skipped.
			if (!string.IsNullOrEmpty(lumpSumCategory))
			{
				return CheckLumpSumCategoryCombos(lumpSumCategory);
			}
			return CheckLumpSumCategoryRequirements();
		}

		private ValidationResult CheckLumpSumCategoryRequirements()
		{
			// When the estimate status is CostItems, a lump sum line without categories always
			// passes.
			if (_header.Estimate_Status != (short)PJDCRAEstimateStatus.CostItems)
			{
				List<CategoryHelper> requiredCategories = new List<CategoryHelper>
					{
						new CategoryHelper(string.Format("[{0}]I", 535), _request.Labor_Category,  _request.Labor_Cost),
						new CategoryHelper("Material", _request.Material_Category, _request.Material_Cost),
						new CategoryHelper(string.Format("[{0}I]", 69), _request.Equipment_Category, _request.Equipment_Cost),
						new CategoryHelper("Subcontract", _request.Subcontract_Category, _request.Subcontract_Cost),
						new CategoryHelper("Other", _request.Other_Category, _request.Other_Cost),
						new CategoryHelper("Overhead", _request.Overhead_Category, _request.Overhead_Cost)
					};
				// Buckets are checked in list order and the first one that has a positive cost but
				// no category is reported; later buckets are not examined.
				foreach (var category in requiredCategories)
				{
					if (category.CheckCategoryVsCost())
					{
						return FailValidationCustomized(ValidationMessages.LumpSumCategoryRequired, category.Name);
					}
				}
			}
			return null;
		}

		private ValidationResult CheckLumpSumCategoryCombos(string lumpSumCategory)
		{
			ValidationResult validationResult = null;
			// The line fails whenever the validator's Exists call returns any element for this
			// job, extra, cost code and category.
			if (_categoryValidator.Exists(_header.Job, _request.Extra, _request.Cost_Code, lumpSumCategory).Any())
			{
				// An empty Extra selects the message variant that leaves the extra out of its
				// arguments.
				if (string.IsNullOrEmpty(_request.Extra))
				{
					validationResult = FailValidationCustomized(ValidationMessages.CategoryComboNotValidNoExtra,
						lumpSumCategory, _header.Job, _request.Cost_Code);
				}
				else
				{
					validationResult = FailValidationCustomized(ValidationMessages.CategoryComboNotValid,
						lumpSumCategory, _header.Job, _request.Extra, _request.Cost_Code);
				}
			}

			return validationResult;
		}

		private ValidationResult ValidateTimeAndMaterialCategories()
		{
			if (string.IsNullOrEmpty(_request.Category))
			{
				// A missing category fails only when the estimate status is not CostItems and the
				// cost is above zero, so a zero or negative cost passes.
				if (_header.Estimate_Status != (short)PJDCRAEstimateStatus.CostItems && _request.Cost > 0)
				{
					return FailValidationCustomized(ValidationMessages.CategoryRequired);
				}
			}
			else if (string.IsNullOrEmpty(_request.Cost_Code))
			{
				// A category without a cost code fails before any lookup is made.
				return FailValidationCustomized(ValidationMessages.CategoryRequiresCostCode, _request.Category);
			}
			else if (_categoryValidator.Exists(_header.Job, _request.Extra, _request.Cost_Code, _request.Category).Any())
			{
				ValidationResult validationResult;
				if (string.IsNullOrEmpty(_request.Extra))
				{
					validationResult = FailValidationCustomized(ValidationMessages.CategoryComboNotValidNoExtra, _request.Category, _header.Job, _request.Cost_Code);
				}
				else
				{
					validationResult = FailValidationCustomized(ValidationMessages.CategoryComboNotValid, _request.Category, _header.Job, _request.Extra, _request.Cost_Code);
				}
				return validationResult;
			}
			return null;
		}

		private bool ShouldNotProvideCategory(PJDChangeRequestPricingMethod pricingMethod)
		{
			// For lump sum lines, the Category field is ignored in favour of the first non-empty
			// bucket category.
			string category = _request.Category;
			if (Equals(PJDChangeRequestPricingMethod.LumpSum, pricingMethod))
			{
				category = _request.GetLumpSumCategory();
			}
			return !string.IsNullOrEmpty(category);
		}
		
		/// <summary>
		/// Holds one lump sum bucket's display name, its category and its cost, so the requirement
		/// check can be run in a loop.
		/// </summary>
		private class CategoryHelper
		{
			protected internal CategoryHelper(string name, string category, double cost)
			{
				Name = name;
				Category = category;
				Cost = cost;
			}
			
			protected internal string Name { get; }
			private string Category { get; }
			private double Cost { get; }
			
			protected internal bool CheckCategoryVsCost()
			{
				// Only a positive cost with an empty or null category counts as a violation; for
				// example, Labor_Cost 100 with no Labor_Category fails, and Labor_Cost 0 does not.
				return string.IsNullOrEmpty(Category) && Cost > 0;
			}

		}
	}
}
