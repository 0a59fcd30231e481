/*
 * Builds one validation rule for a pricing grid line from the rule's class name, supplying each
 * rule with the request and whatever services or records it needs. Services are resolved from the
 * Unity container, and the change request header is loaded through its repository. All of these
 * are wrapped in Lazy, so each is fetched at most once per factory, and only when a rule that
 * needs it is created. Rules that take the header share the single instance loaded for this
 * factory.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
	internal class ValidationRuleFactory
	{
		private readonly PJDCRPricingGridLineDTO _request;
		private readonly Lazy<ISQLCustomDescriptionService> _descriptionService;
		private readonly Lazy<PJDCRHeader> _header;
		private readonly Lazy<IJCCostControlSettingsRepository> _controlSettingsRepository;
		private readonly Lazy<IJCCategoryServiceValidator> _categoryServiceValidator;

		[SuppressMessage("Microsoft.Design", "CA1062:ArgumentValidation", Justification = "checked in factory")]
		internal ValidationRuleFactory(IUnityContainer container, PJDCRPricingGridLineDTO request)
		{
			_request = request;
			_descriptionService = new Lazy<ISQLCustomDescriptionService>(() => container.Resolve<ISQLCustomDescriptionService>());
			_controlSettingsRepository = new Lazy<IJCCostControlSettingsRepository>(() => container.Resolve<IJCCostControlSettingsRepository>());
			_categoryServiceValidator = new Lazy<IJCCategoryServiceValidator>(() => container.Resolve<IJCCategoryServiceValidator>());
			// The header is looked up by the request's Change_Request_Index when first needed, so
			// creating only request-level rules never touches the header repository.
			_header = new Lazy<PJDCRHeader>(() => container.Resolve<IPJDCRHeaderRepository>()
				.Get(new PJDCRHeaderKey { Change_Request_Index = _request.Change_Request_Index }));
		}

		internal ValidationRule Create(string ruleName)
		{
			switch (ruleName)
			{
				case nameof(ValidationRuleChangeRequestIndex):
					return new ValidationRuleChangeRequestIndex(_request, _descriptionService.Value);
				// The key is the class name followed by the parameter type name, because nameof on
				// a generic type drops its type argument; for example, this case matches
				// "ValidationRuleNullParameterPJDCRPricingGridLineDTO".
				case nameof(ValidationRuleNullParameter<PJDCRPricingGridLineDTO>) + nameof(PJDCRPricingGridLineDTO):
					return new ValidationRuleNullParameter<PJDCRPricingGridLineDTO>(_request);
				case nameof(ValidationRulePricingGridType):
					return new ValidationRulePricingGridType(_request);
				case nameof(ValidationRulePricingMethod):
					return new ValidationRulePricingMethod(_request);
				case nameof(ValidationRuleChangeRequestDetailIndex):
					return new ValidationRuleChangeRequestDetailIndex(_request, _descriptionService.Value);
				// Asking for this rule forces the header load, so it checks whether the lookup by
				// Change_Request_Index found a record.
				case nameof(ValidationRuleNullParameter<PJDCRHeader>) + nameof(PJDCRHeader):
					return new ValidationRuleNullParameter<PJDCRHeader>(_header.Value);
				case nameof(ValidationRuleGridLineCostCode):
					return new ValidationRuleGridLineCostCode(_request, _descriptionService.Value, _header.Value);
				case nameof(ValidationRuleGridLineCategory):
					return new ValidationRuleGridLineCategory(_request, _descriptionService.Value, _header.Value, _controlSettingsRepository.Value, _categoryServiceValidator.Value);
				// An unrecognised name yields null rather than an exception, so callers must check
				// the result before calling Validate.
				default:
					return null;
			}
		}
	}
}
