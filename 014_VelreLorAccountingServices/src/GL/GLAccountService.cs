using VelreLor.AccountingCore;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.GL.Common;
using VelreLor.AccountingServices.GL.Mapper;
using VelreLor.AccountingServices.GL.Model;
using VelreLor.AccountingServices.Interfaces.GL;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace VelreLor.AccountingServices.GL
{
	/// <summary>
	/// GL Account service operations
	/// </summary>
	public class GLAccountService : IGLAccountService
	{
		/// <summary>
		/// The table and field names select the account key's format in the formatting service.
		/// They must match the stored account master.
		/// </summary>
		private const string GLAccountTableName = "GLM_MASTER_ACCOUNT";
		private const string GLAccountKeyField = "AACCT";

		/// <summary>
		/// Account service repository
		/// </summary>
		private IGLMAccountRepository _repository;

		/// <summary>
		/// Custom Description service
		/// </summary>
		private ICustomDescriptionService _customDescriptionService;

		/// <summary>
		/// Account Activity History repository
		/// </summary>
		private IGLMAccountActivityHistoryRepository _accountActivityHistoryRepository;

		/// <summary>
		/// Key/Section Lengths service
		/// </summary>
		private Interfaces.Service.GL.IGLSectionLengths _sectionLengths;

		/// <summary>
		/// Formatting Service class
		/// </summary>
		private readonly IFormattingThreadSafeService _formattingService; 

		/// <summary>
		/// GL Account entity to Model mapper
		/// </summary>
		private IModelMapper<GLAccountModel, GLMAccount> _mapper = new GLAccountMapper();

		/// <summary>
		/// Private object for use with the formatting service lock
		/// </summary>
		private object _formattingServiceLockObject = new object();

		/// <summary>
		/// Initializes a new instance of the <see cref="GLAccountService" /> class.
		/// </summary>
		/// <param name="repository">The repository.</param>
		/// <param name="customDescriptionService">The custom description service.</param>
		/// <param name="accountActivityHistoryRepository">The account activity history repository.</param>
		/// <param name="sectionLengths">The section lengths.</param>
		public GLAccountService(IGLMAccountRepository repository
			, ICustomDescriptionService customDescriptionService
			, IGLMAccountActivityHistoryRepository accountActivityHistoryRepository
			, Interfaces.Service.GL.IGLSectionLengths sectionLengths
			, IFormattingThreadSafeService formattingService)
		{
			_repository = repository;
			_customDescriptionService = customDescriptionService;
			_accountActivityHistoryRepository = accountActivityHistoryRepository;
			_sectionLengths = sectionLengths;
			_formattingService = formattingService;
		}

		/// <summary>
		/// Checks if an account exists
		/// </summary>
		/// <param name="key">the account primary key</param>
		/// <returns>true if exists, false if not</returns>
		public bool Exists(string key)
		{
			// The key is validated before formatting, so a key of the wrong length throws
			// ArgumentException instead of reaching the repository.
			ValidateKey(key);

			return _repository.Exists(GetFormattedKey(key));
		}

		/// <summary>
		/// Gets the account by key
		/// </summary>
		/// <param name="key">the account primary key</param>
		/// <returns>the account</returns>
		public GLAccountModel Get(string key)
		{
			ValidateKey(key);
			string formattedKey = GetFormattedKey(key);

			GLMAccount entity = _repository.Get(formattedKey);
			// Custom fields are fetched with the same formatted key as the entity.
			CustomFields customFields = _repository.GetCustomFields(formattedKey);

			return entity == null ? null : EntityToModel(entity, customFields);
		}

		/// <summary>
		/// Gets the account by key if updated
		/// </summary>
		/// <param name="model">the account model</param>
		/// <returns>the account</returns>
		public GLAccountModel GetUpdated(GLAccountModel model)
		{
			GLAccountModel retVal = null;

			// Returns null when the account is unchanged or missing. It returns the fresh copy
			// only when the stored timestamp differs from the model's.
			GLAccountModel updated = Get(model.PrimaryKey);

			if (updated != null)
			{
				if (!model.DateTimeStamp.Equals(updated.DateTimeStamp))
				{
					retVal = updated;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Gets all accounts
		/// </summary>
		/// <returns>all accounts</returns>
		public IList<GLAccountModel> GetAll()
		{
			List<GLAccountModel> retVal = new List<GLAccountModel>();

			IEnumerable<GLMAccount> accounts = _repository.GetAll();
			foreach (GLMAccount entity in accounts)
			{
				// Models from GetAll have no custom fields attached.
				retVal.Add(EntityToModel(entity));
			}

			return retVal;
		}

		/// <summary>
		/// Get all accounts with just the PK and Title
		/// </summary>
		/// <returns>PK:Title dictionary of accounts</returns>
		public IDictionary<string, string> GetAllList()
		{
			// ToDictionary throws ArgumentException if two accounts share a primary key.
			return _repository.GetAll().ToList().ToDictionary(x => x.PrimaryKey, x => x.Account_Title);
		}

		/// <summary>
		/// Gets the account's key field info
		/// </summary>
		/// <returns>the key field info</returns>
		public KeyFieldInfo GetKeyFieldInfo()
		{
			return _customDescriptionService.GetKeyFieldInfo(9, 0);
		}

		/// <summary>
		/// Removes the account
		/// </summary>
		/// <param name="key">the account primary key</param>
		public void Remove(string key)
		{
			// The key is formatted but not validated. The account is removed
			// first, then its custom fields, then all of its activity history.
			string formattedKey = GetFormattedKey(key);
			_repository.Get(formattedKey);
			_repository.Remove(formattedKey);
			_repository.RemoveCustomFields(formattedKey);
			_accountActivityHistoryRepository.RemoveAllForAccount(formattedKey);
		}

		/// <summary>
		/// Updates the account
		/// </summary>
		/// <param name="model">the account model</param>
		public void Update(GLAccountModel model)
		{
			if (model == null)
			{
				throw new ArgumentNullException(nameof(model));
			}

			ValidateKey(model.PrimaryKey);
			string formattedKey = GetFormattedKey(model.PrimaryKey);

			_repository.Get(formattedKey);

			GLMAccount updatedEntity = ModelToEntity(model);
			// The entity is written before its custom fields. Custom fields are saved only when
			// the model carries them.
			_repository.Update(updatedEntity);

			if (model.CustomFields != null)
			{
				_repository.SetCustomFields(formattedKey, model.CustomFields);
			}
		}

		/// <summary>
		/// Adds the account
		/// </summary>
		/// <param name="model">the account model</param>
		public void Add(GLAccountModel model)
		{
			if (model == null)
			{
				throw new ArgumentNullException(nameof(model));
			}

			ValidateKey(model.PrimaryKey);
			string formattedKey = GetFormattedKey(model.PrimaryKey);

			GLMAccount updatedEntity = ModelToEntity(model);
			// The account row is added before its custom fields are stored under the formatted
			// key.
			_repository.Add(updatedEntity);

			if (model.CustomFields != null)
			{
				_repository.SetCustomFields(formattedKey, model.CustomFields);
			}
		}

		/// <summary>
		/// Validate the key based on the account key field information
		/// </summary>
		/// <param name="key">the account primary key</param>
		private void ValidateKey(string key)
		{
			if (key == null)
			{
				throw new ArgumentNullException(nameof(key));
			}

			var keyValidateInfo = IsValidKey(key);
			var unformattedKey = keyValidateInfo.Item2;

			if (!keyValidateInfo.Item1)
			{
				var keyDefinitionInfo = GetKeyFieldInfo();
				// The message depends on the unformatted length. If it is longer than the maximum
				// the user entered too many digits, otherwise too few.
				var errorMessageFormat = unformattedKey.Length > keyDefinitionInfo.UnformattedMaxLength ? "Too many digits entered. The correct format is {0}." : "Insufficient digits entered. The correct format is {0}.";
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, errorMessageFormat, keyDefinitionInfo.ExampleFormat));
			}
		}

		/// <summary>
		/// Whether the key in question is valid
		/// </summary>
		/// <param name="key">The key in question</param>
		/// <returns>Whether it is valid and the unformatted key it was</returns>
		public Tuple<bool,string> IsValidKey(string key)
		{
			var coaSectionLength = _sectionLengths.AccountSectionLength;
			var unformattedKey = GetUnformattedKey(key);
			var isValidLength = false;

			// An empty key or a negative section length is invalid. The unformatted key is still
			// returned so the caller can build a message. Example: with section length 10 and
			// prefix A length 3, lengths 10, 9 and 8 are valid, while 7 (3 short) and 11 (too
			// long) are invalid.
			if (string.IsNullOrEmpty(unformattedKey) || coaSectionLength < 0)
			{
				return new Tuple<bool,string>(false, unformattedKey);
			}

			// If key is NOT FULL LENGTH, allow only if the missing length is shorter than the prefix A section
			isValidLength = ((coaSectionLength - unformattedKey.Length) >= 0 && (coaSectionLength - unformattedKey.Length) < _sectionLengths.PrefixASectionLength);

			// Valid if key is FULL LENGTH or of the shorter length allowed above
			return new Tuple<bool,string>(unformattedKey.Length == coaSectionLength || isValidLength, unformattedKey);
		}

		/// <summary>
		/// Gets the formatted key
		/// </summary>
		/// <param name="unformattedKey">The unformatted key</param>
		/// <returns>The formatted key</returns>
		private string GetFormattedKey(string unformattedKey)
		{
			string formattedKey = string.Empty;
			// Calls to the formatting service are serialised through this instance's lock.
			lock (_formattingServiceLockObject)
			{
				formattedKey = _formattingService.GetFormattedText(GLAccountTableName, GLAccountKeyField, unformattedKey);
			}

			// A null result becomes empty so callers never receive null.
			return formattedKey ?? string.Empty;
		}

		/// <summary>
		/// Gets the unformatted key
		/// </summary>
		/// <param name="key">The formatted key</param>
		/// <returns>The unformatted key</returns>
		private string GetUnformattedKey(string key)
		{
			string unformattedKey = string.Empty;
			lock (_formattingServiceLockObject)
			{
				// Shares the same lock as formatting, so formatting and unformatting on this
				// instance never overlap.
				unformattedKey = _formattingService.GetUnformattedText(GLAccountTableName, GLAccountKeyField, key);
			}

			return unformattedKey ?? string.Empty;
		}

		/// <summary>
		/// Maps an entity to a model
		/// </summary>
		/// <param name="entity">the entity to map</param>
		/// <param name="customFields">the entity's custom fields</param>
		/// <returns>the new model</returns>
		private GLAccountModel EntityToModel(GLMAccount entity, CustomFields customFields = null)
		{
			GLAccountModel retVal = new GLAccountModel();

			_mapper.SetModelFields(retVal, entity);

			retVal.CustomFields = customFields;
			// A freshly mapped model starts as not dirty, even though setting its fields may have
			// marked it.
			retVal.IsDirty = false;

			return retVal;
		}

		/// <summary>
		/// Maps a model to an entity
		/// </summary>
		/// <param name="model">the model to map</param>
		/// <returns>the new entity</returns>
		private GLMAccount ModelToEntity(GLAccountModel model)
		{
			GLMAccount retVal = new GLMAccount();

			_mapper.SetEntityFields(retVal, model);

			return retVal;
		}
	}
}
