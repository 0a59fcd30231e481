using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using Unity;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.AccountingCore;
using System.Globalization;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AccountingServices.JC.Category
{
	/// <summary>
	/// The <see cref="CategoryService"/> represents the service methods used in JC Category Setup and Inquiry processing.
	/// </summary>
	public class CategoryService : ICategoryService
	{
		/// <summary>
		/// JC Job Category repository.
		/// </summary>
		private readonly IJCJobCategoryRepository _jcJobCategoryRepository;

		/// <summary>
		/// JC Category List repository.
		/// </summary>
		private readonly IJCCategoryListRepository _jcCategoryListRepository;

		/// <summary>
		/// Custom fields repository.
		/// </summary>
		private readonly ICustomFieldsRepository _customFieldsRepository;
        
	    /// <summary>
        /// Category Setup Initial List Index Repository
        /// </summary>
	    private readonly IJCCategorySetupInitialListIndexRepository _jcCategorySetupInitialListIndexRepository;
        
        /// <summary>
        /// Custom Description Service
        /// </summary>
	    private readonly ICustomDescriptionService _customDescriptionService;

	    /// <summary>
		/// Audit Setup Service.
		/// </summary>
		private readonly IAuditSetupService _auditSetupService;

		/// <summary>
		/// Initialize new instance of <see cref="CategoryService"/>.
		/// </summary>
		/// <param name="container">injected (Microsoft) Unity container.</param>
		public CategoryService(IUnityContainer container)
		{
			// The container is checked first because every dependency below is resolved from it.
			if (container == null)
			{
				throw new ArgumentNullException(nameof(container));
			}

			_jcJobCategoryRepository = container.Resolve <IJCJobCategoryRepository>();
			_jcCategoryListRepository = container.Resolve<IJCCategoryListRepository>();
			// The custom fields repository is a named registration. The name is built with the
			// invariant culture so it does not change with the current culture.
			_customFieldsRepository = container.Resolve<ICustomFieldsRepository>(23.ToString(CultureInfo.InvariantCulture));
		    _jcCategorySetupInitialListIndexRepository = container.Resolve<IJCCategorySetupInitialListIndexRepository>();
		    _customDescriptionService = container.Resolve<ICustomDescriptionService>();
			// The audit service is resolved under the category master table's name, so audit
			// records from this service are written against that table.
			_auditSetupService = container.Resolve<IAuditSetupService>("JCM_MASTER_CATEGORY");
		}

		/// <summary>
		/// Add a JCJobCategory instance.
		/// </summary>
		public async Task AddAsync(JCJobCategory category)
		{
			if (category == null)
			{
				throw new ArgumentNullException(nameof(category));
			}

			// The repository call is synchronous. Task.Run moves it to the thread pool so the
			// caller is not blocked.
			await Task.Run(() => { _jcJobCategoryRepository.Add(category); }); //wrap in an async task!.
		}

		/// <summary>
		/// Adds the audit added asynchronous.
		/// </summary>
		public async Task AuditAddedAsync(JCJobCategoryKey key, IList<Tuple<string, string>> addedvalues)
		{
			// GetKeyFields reads the key's members, so a null key fails inside this task and the
			// failure is raised when it is awaited.
			var keyFields = await Task.Run(() => GetKeyFields(key));
			// Task.Run unwraps the Task returned by the lambda, so this await waits until the
			// audit write finishes. "CAT" is the record type passed to the audit service.
			await Task.Run(() => _auditSetupService.AuditSetupAddedAsync(keyFields, "CAT", addedvalues));
		}

		/// <summary>
		/// Audit change asynchronous.
		/// </summary>
		public async Task AuditChangedAsync(JCJobCategoryKey key, IList<Tuple<string, string, string>> changedvalues)
		{	
			var keyFields = await Task.Run(() => GetKeyFields(key));
			await Task.Run(() => _auditSetupService.AuditSetupChangedAsync(keyFields, "CAT", changedvalues));
		}

		/// <summary>
		/// Audit remove of an asynchronous
		/// </summary>
		public async Task AuditRemovedAsync(JCJobCategoryKey key, IList<Tuple<string, string>> deletedvalues)
		{
			var keyFields = await Task.Run(() => GetKeyFields(key));
			await Task.Run(() => _auditSetupService.AuditSetupDeletedAsync(keyFields, "CAT", deletedvalues));
		}

		/// <summary>
		/// Verifies whether the category can be deleted.
		/// </summary>
		public async Task<Tuple<bool,string>> CanDeleteAsync(JCJobCategoryKey key)
		{
			// On success the message stays empty. Callers get a message only when deletion is
			// refused.
			string errorMessage = string.Empty;
			if (key == null)
			{
				// A null key returns a refusal instead of throwing, unlike RemoveAsync.
				return new Tuple<bool,string>(false, "JCJobCategoryKey is null");
			}

			// Only the stored totals decide this. A category that does not exist is reported as
			// deletable.
			if (await CategoryHasPostedCostOrBilling(key))
			{
				// The refusal text goes through the custom description service. The bracketed
				// token is passed on as written.
				errorMessage = await _customDescriptionService.GetCustomDescriptionAsync("This [12] cannot be deleted. Costs or Billings have been posted using this [12].");
				return new Tuple<bool, string>(false, errorMessage);
			}

			return new Tuple<bool,string>(true, errorMessage);
		}

		/// <summary>
		/// Generate CustomFieldKey
		/// </summary>
		public IDictionary<string, object> GenerateCustomFieldKey(string category, string costCode, string job, string extra)
		{
			// Custom field keys use their own column names (CU prefix), which differ from the
			// audit key names in GetKeyFields. Extra may be null or empty.
			return new Dictionary<string, object>
			{
				{"CUJOB", job},
				{"CUEXTRA", extra},
				{"CUPHASE", costCode},
				{"CUCAT", category}
			};
		}

		/// <summary>
		/// Gets a JCJobCategory entity based on a given key.
		/// </summary>
		public async Task<JCJobCategory> GetAsync(JCJobCategoryKey key)
		{
			return await Task.Run(() => _jcJobCategoryRepository.Get(key));
		}

		/// <summary>
		/// Returns a CustomFields entity based on the given category, costCode, job, and extra.
		/// </summary>
		public async Task<CustomFields> GetCustomFieldsAsync(string category, string costCode, string job, string extra)
		{
			return await Task.Run(() =>
			{
				var key = GenerateCustomFieldKey(category, costCode, job, extra);
				CustomFields customFields = _customFieldsRepository.Get(key);
				// When nothing is stored for this key, a blank record is built from the field
				// metadata, so callers always get every defined field.
				if (customFields == null)
				{
					customFields = new CustomFields();
					IEnumerable<Data.MetaData.IDataField> metaDataFields = _customFieldsRepository.FetchCustomFieldsMetaData();
					foreach (var dataField in metaDataFields)
					{
						var fieldName = dataField.FieldName;
						// Adding a field name that is already present would throw from
						// Dictionary.Add, so existing entries have the metadata reapplied instead.
						if (customFields.Fields.ContainsKey(fieldName))
						{
							customFields.Fields[fieldName].ApplyMetaData(dataField);
						}
						else
						{
							customFields.Fields.Add(fieldName, new CustomFields.CustomFieldData(customFields, dataField));
						}
					}

					// The new record carries the generated key and starts as unchanged, so loading
					// alone does not mark it as edited.
					customFields.PrimaryKey = key;
					customFields.EditedState = EditedState.EditStateUnchanged;
				}

				return customFields;
			});
		}

		/// <summary>
		/// Gets all the JCCategoryList entities greater than the given key. A maximum of {take} entities is returned.
		/// </summary>
		public async Task<IEnumerable<JCCategoryList>> GetGTAsync(JCCategoryListKey key, int take)
		{
		
			return await Task.Run(() => _jcCategoryListRepository.GetAllJCCategoryListGTKey(key, take));
		}

        /// <summary>
        /// Gets the initial index value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public async Task<int> GetInitialIndexValueAsync(string key)
	    {
           return await Task.Run(() => _jcCategorySetupInitialListIndexRepository.GetInitialIndexValue(key)); 
	    }

		/// <summary>
		/// Gets all the JCCategoryList entities less than the given key. A maximum of {take} entities is returned.
		/// </summary>
		public async Task<IEnumerable<JCCategoryList>> GetLTAsync(JCCategoryListKey key, int take)
		{
			return await Task.Run(() => _jcCategoryListRepository.GetAllJCCategoryListLTKey(key, take));
		}

		/// <summary>
		/// Gets all the JCCategoryList entities.
		/// </summary>
		public async Task<IEnumerable<JCCategoryList>> GetSubsetAsync()
		{
			return await Task.Run(() => _jcCategoryListRepository.GetAllJCCategoryList());
		}

		/// <summary>
		/// Gets all the JCCategoryList entities based on the given job, extra, and costcode.
		/// </summary>
		public async Task<IEnumerable<JCCategoryList>> GetSubsetAsync(string job, string extra, string costcode)
		{
			return await Task.Run(() => _jcCategoryListRepository.GetJCCategoryListByJobExtraCostCode(job, extra, costcode));
		}

		/// <summary>
		/// Gets a JCCategoryList based on the given key.
		/// </summary>
		public async Task<JCCategoryList> GetSubsetAsync(JCCategoryListKey key)
		{
			return await Task.Run(() => _jcCategoryListRepository.Get(key));
		}

		/// <summary>
		/// Remove an asynchronous.
		/// </summary>
		public async Task RemoveAsync(JCJobCategoryKey key)
		{
			if (key == null)
			{
				throw new ArgumentNullException(nameof(key));
			}
			await Task.Run(() => { _jcJobCategoryRepository.Remove(key); }); //wrap in an async task!.
		}

		/// <summary>
		/// Removes CustomFields given the category, costCode, job, and extra.
		/// </summary>
		public async Task RemoveCustomFieldsAsync(string category, string costCode, string job, string extra)
		{
			// Category, cost code and job are required. Without them the call returns and removes
			// nothing. Extra may be empty.
			if (string.IsNullOrEmpty(category) || string.IsNullOrEmpty(costCode) || string.IsNullOrEmpty(job))
			{
				return;
			}
			var customFieldKey = GenerateCustomFieldKey(category, costCode, job, extra);
			await Task.Run(() => { _customFieldsRepository.Remove(customFieldKey); }); 
		}

		/// <summary>
		/// Sets the given CustomFields to the given category.
		/// </summary>
		public async Task SetCustomFieldsAsync(string category, CustomFields customFields)
		{
			// Category is checked but is not part of the save. The record is stored under the key
			// it already carries.
			if (string.IsNullOrEmpty(category) || customFields == null)
			{
				return;
			}
			await Task.Run(() => { _customFieldsRepository.Set(customFields); }); 
		}

		/// <summary>
		/// Update JCJobCategory asynchronous.
		/// </summary>
		public async Task UpdateAsync(JCJobCategory category)
		{
			if (category == null)
			{
				throw new ArgumentNullException(nameof(category));
			}
			await Task.Run(() => { _jcJobCategoryRepository.Update(category); }); //wrap in an async task!.
		}

		/// <summary>
		/// (Internal) Whether the category has a non-zero total estimate, revised commitment or JTD cost.
		/// </summary>
		internal async Task<bool> CategoryHasPostedCostOrBilling(JCJobCategoryKey key)
		{
			var result = false;
			var jcjobCategory = await GetAsync(key);
			if (jcjobCategory != null)
			{
				// A non-zero value in any of the three amounts blocks deletion.
				if (AcctgMath.IsNotZero(jcjobCategory.TotalEstimate) || AcctgMath.IsNotZero(jcjobCategory.RevisedCommitment) || AcctgMath.IsNotZero(jcjobCategory.JTDCost))
				{
					result = true;
				}
			}

			return result;
		}

		/// <summary>
		/// These are the column names the audit service uses to identify a category.
		/// </summary>
		private Dictionary<string, string> GetKeyFields(JCJobCategoryKey key)
		{
			return new Dictionary<string, string>
			{
				{"CJOB", key.Job},
				{"CEXTRA", key.Extra},
				{"CPHASE", key.CostCode},
				{"CAT", key.Category}
			};
		}
	}
}
