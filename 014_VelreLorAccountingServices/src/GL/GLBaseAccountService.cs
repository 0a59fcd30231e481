using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.GL.Mapper;
using VelreLor.AccountingServices.GL.Model;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Service.GL;
using System.Globalization;


namespace VelreLor.AccountingServices.GL
{
    /// <summary>
    /// A service class for handling requests against base accounts.
    /// </summary>
    /// <seealso cref="VelreLor.AccountingServices.Interfaces.Service.GL.IGLBaseAccountService" />
    public class GLBaseAccountService : IGLBaseAccountService
    {
        #region Private Fields

        /// <summary>
        /// Table and field names passed to the formatting service so it applies the base account
        /// key format to every key this service handles.
        /// </summary>
        private const string TABLE_NAME = "GLM_MASTER_BASE_ACCOUNT";
        private const string KEY_FIELD_NAME = "BSBASE";

        private readonly IGLMBaseAccountRepository _baseAccountRepository;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IFormattingThreadSafeService _formattingService;
        /// <summary>
        /// The formatting service is shared, so every call into it from this class goes through
        /// this one lock.
        /// </summary>
        private readonly object _formattingServiceLockObject = new object();
        private readonly IGLSectionLengths _sectionLengths;
        private readonly ILoggingService<GLMBaseAccount> _loggingService;
        private readonly string _logTask;

        /// <summary>
        /// Not readonly and created here, so every instance gets its own mapper without it being
        /// injected.
        /// </summary>
        private IModelMapper<GLBaseAccountModel, GLMBaseAccount> _mapper = new GLBaseAccountMapper();
        #endregion Private Fields

        #region C-tor

        /// <summary>
        /// Initializes a new instance of the <see cref="GLBaseAccountService" /> class.
        /// </summary>
        /// <param name="baseAccountRepository">The base account repository.</param>
        /// <param name="customDescriptionService">The custom description service.</param>
        /// <param name="formattingService">The formatting service.</param>
        /// <param name="sectionLengths">The section lengths service.</param>
        /// <param name="loggingService">The logging service.</param>
        /// <exception cref="System.ArgumentNullException">
        /// baseAccountRepository
        /// or
        /// customDescriptionService
        /// or
        /// formattingService
        /// or
        /// sectionLengths
        /// or
        /// loggingService
        /// </exception>
        public GLBaseAccountService(IGLMBaseAccountRepository baseAccountRepository, 
            ICustomDescriptionService customDescriptionService, 
            IFormattingThreadSafeService formattingService, 
            IGLSectionLengths sectionLengths,
            ILoggingService<GLMBaseAccount> loggingService)
        {
            _baseAccountRepository = baseAccountRepository ?? throw new ArgumentNullException(nameof(baseAccountRepository));
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
            _formattingService = formattingService ?? throw new ArgumentNullException(nameof(formattingService));
            _sectionLengths = sectionLengths ?? throw new ArgumentNullException(nameof(sectionLengths));
            _loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            // Label passed with every add, update and remove entry written to the change log.
            _logTask = "Base Account Setup";
        }

        #endregion C-tor

        #region IServiceOverrides

        /// <summary>
        /// Gets the specified base account.
        /// </summary>
        /// <param name="key">Base Account number.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">key</exception>
        public GLBaseAccountModel Get(string key)
        {
            // Throws ArgumentException for a key that yields no digits once unformatted, so the
            // repository only ever sees a key that can be formatted.
            ValidateKey(key);
            var formattedKey = GetFormattedKey(key);

            // The record and its custom fields are read with the formatted key, as Update and Add
            // write them.
            var entity = _baseAccountRepository.Get(formattedKey);
            var customFields = this._baseAccountRepository.GetCustomFields(formattedKey);
            return entity == null ? null : EntityToModel(entity, customFields);
        }

        /// <summary>
        /// Retrieves all base accounts records.
        /// </summary>
        /// <returns></returns>
        public IList<GLBaseAccountModel> GetAll()
        {
            var list = new List<GLBaseAccountModel>();
            foreach (var entity in _baseAccountRepository.GetAll())
            {
                // List entries carry no custom fields; only Get loads them.
                list.Add(EntityToModel(entity));
            }
            return list;
        }

        /// <summary>
        /// Updates the specified model.
        /// </summary>
        /// <param name="model">Base account model.</param>
        /// <exception cref="System.ArgumentNullException">model</exception>
        public void Update(GLBaseAccountModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            ValidateKey(model.PrimaryKey);
            var formattedKey = GetFormattedKey(model.PrimaryKey);

            // NOTE: We need the Row_ID, so we need to do a get to the raw entity and pass along its row ID
            var baseGlAccountEntity = _baseAccountRepository.Get(formattedKey);
            // The Row_ID comes from the stored row because the incoming model does not supply one;
            // if no row exists for the key, reading Row_ID here throws before anything is written.
            var baseAcctEntityToUpdate = ModelToEntity(model, baseGlAccountEntity.Row_ID);
            // The row is written first, then custom fields, then the log entry; an exception in a
            // later step leaves the earlier ones in place.
            _baseAccountRepository.Update(baseAcctEntityToUpdate);

            // A null CustomFields leaves the stored custom fields untouched, so an update can
            // change the row alone.
            if (model.CustomFields != null)
            {
                this._baseAccountRepository.SetCustomFields(formattedKey, model.CustomFields);
            }

            // The change log gets both the stored entity read above and the new one, so it can
            // record what changed.
            _loggingService.LogUpdate(baseGlAccountEntity, baseAcctEntityToUpdate, _logTask);

        }

        /// <summary>
        /// Adds the specified model.
        /// </summary>
        /// <param name="model">Base account model.</param>
        /// <exception cref="System.ArgumentNullException">model</exception>
        public void Add(GLBaseAccountModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            ValidateKey(model.PrimaryKey);
            var formattedKey = GetFormattedKey(model.PrimaryKey);
            // No row ID is set, so the new entity gets Row_ID null.
            var entityToAdd = ModelToEntity(model);
            this._baseAccountRepository.Add(entityToAdd);

            if (model.CustomFields != null)
            {
                this._baseAccountRepository.SetCustomFields(formattedKey, model.CustomFields);
            }

            _loggingService.LogAdd(entityToAdd, _logTask);
        }

        /// <summary>
        /// Gets the updated.
        /// </summary>
        /// <param name="model">Base account model.</param>
        /// <returns></returns>
        public GLBaseAccountModel GetUpdated(GLBaseAccountModel model)
        {
            // Get validates the key, so a null or unusable key throws here rather than returning
            // null.
            var newModel = Get(model.PrimaryKey);
            if (newModel != null)
            {
                // A matching DateTimeStamp means the row has not changed since the model was read,
                // and null is returned to say so.
                if (!model.DateTimeStamp.Equals(newModel.DateTimeStamp))
                {
                    return newModel;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets a list of all key fields and their corresponding description fields.
        /// </summary>
        /// <value>
        /// A list of all key fields and their corresponding description fields.
        /// </value>
        public IDictionary<string, string> GetAllList()
        {
            var list = _baseAccountRepository.GetAll().ToList();
            // ToDictionary throws if two records share a PrimaryKey.
            return list.ToDictionary(x => x.PrimaryKey, x => x.Base_Account_Title);
        }

        #endregion IServiceOverrides

        #region Methods

        /// <summary>
        /// Deletes the named key.
        /// </summary>
        /// <param name="key">The primary key.</param>
        public void Remove(string key)
        {
            // Remove formats the key, as Get and Exists do, but does not validate it.
            var formattedKey = GetFormattedKey(key);
            var entity = _baseAccountRepository.Get(formattedKey);
            // The entity is read before removal so the log entry can still hold the deleted
            // record.
            _baseAccountRepository.Remove(formattedKey);
            _baseAccountRepository.RemoveCustomFields(formattedKey);
            _loggingService.LogRemove(entity, _logTask);
        }

        /// <summary>
        /// Checks if a base account exists.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">key</exception>
        public bool Exists(string key)
        {
            ValidateKey(key);

            // We need Base Account number to be formatted for us to get right info
            String formattedKey = GetFormattedKey(key);

            return _baseAccountRepository.Exists(formattedKey);
        }

        /// <summary>
        /// Returns the key field info.
        /// </summary>
        /// <returns>key field info</returns>
        public KeyFieldInfo GetKeyFieldInfo()
        {
            // Base accounts use the GL module with the BaseAccounts layout type; the result gives
            // the length limit and example format used in error messages.
            return _customDescriptionService.GetKeyFieldInfo((int)SystemModule.GL, (int)GlSetupLayoutType.BaseAccounts);
        }

        /// <summary>
        /// Gets the formatted key.
        /// </summary>
        /// <param name="unformattedKey">The unformatted key.</param>
        /// <returns>formatted key</returns>
        private string GetFormattedKey(string unformattedKey)
        {
            string result = null;
            lock (_formattingServiceLockObject)
            {
                // Parse input just in case key is already formatted or has additional characters
                // Always format input to ensure length is correct
                result = _formattingService.GetFormattedText(TABLE_NAME, KEY_FIELD_NAME, unformattedKey);
            }
            // Callers always get a string, never null, even when the formatting service returns
            // nothing.
            return result ?? String.Empty;
        }

        /// <summary>
        /// Checks if passed in base account is valid.
        /// </summary>
        /// <param name="key">Base Account</param>
        /// <returns>
        ///  Tuple(valid, cleanKey):
        ///     valid - True if base account is valid; false otherwise
        ///     cleanKey - Unformatted value of the key
        /// </returns>
        private Tuple<bool, string> IsValidKey(string key)
        {
            // Length of input key without invalid characters
            int expectedKeyLength = _sectionLengths.BaseAndSuffixSectionLength;
            string cleanKeyValue = String.Empty;

            lock (_formattingServiceLockObject)
            {
                // Unformatting strips separators and other characters the format does not allow,
                // so the length check below sees only the key characters.
                cleanKeyValue = _formattingService.GetUnformattedText(TABLE_NAME, KEY_FIELD_NAME, key) ?? String.Empty;
            }

            // Missing/bad key, no length found or a key of another length
            if (String.IsNullOrEmpty(cleanKeyValue) || expectedKeyLength < 0 || cleanKeyValue.Length != expectedKeyLength)
            {
                return new Tuple<bool, string>(false, cleanKeyValue);
            }

            // Good Base Account input; return the input without invalid characters
            return new Tuple<bool, string>(true, cleanKeyValue);
        }

        /// <summary>
        /// Validates the key
        /// </summary>
        /// <param name="key">The key.</param>
        /// <exception cref="System.ArgumentNullException">key</exception>
        /// <exception cref="System.ArgumentException">Invalid key:  {key}</exception>
        private void ValidateKey(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            Tuple<bool, string> validationResult = IsValidKey(key);
            string unformattedKey = validationResult.Item2;

            if (!validationResult.Item1)
            {
                var metadata = GetKeyFieldInfo();
                // Only the maximum length is checked here; any shorter or empty key gets the
                // "Insufficient digits" message. For example, with a limit of 6, a clean key of 7
                // characters reports too many digits and one of 4 reports too few.
                var message = unformattedKey.Length > metadata.UnformattedMaxLength ? "Too many digits entered. The correct format is {0}." : "Insufficient digits entered. The correct format is {0}.";
                // Since Base Account Number is not completley valid, throw ArgumentException so VM handles it
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, message, metadata.ExampleFormat));
            }
        }

        /// <summary>
        /// Maps the Entity to the Model.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="customFields">The custom fields.</param>
        /// <returns>
        /// Mapped model
        /// </returns>
        private GLBaseAccountModel EntityToModel(GLMBaseAccount entity, CustomFields customFields = null)
        {
            var model = new GLBaseAccountModel();
            _mapper.SetModelFields(model, entity);
            model.CustomFields = customFields;
            // The new model starts as not dirty, so setting fields from the entity does not count
            // as a user change.
            model.IsDirty = false;

            return model;
        }

        /// <summary>
        /// Maps the Model to the Entity.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="rowId">The row ID (only used for an existing row that will be updated)</param>
        /// <returns>
        /// Mapped Entity
        /// </returns>
        private GLMBaseAccount ModelToEntity(GLBaseAccountModel model, string rowId = null)
        {
            var entity = new GLMBaseAccount();
            _mapper.SetEntityFields(entity, model);
            // Row_ID is set after mapping, so it replaces whatever the mapper copied.
            entity.Row_ID = rowId;

            return entity;
        }

        #endregion Methods
    }
}
