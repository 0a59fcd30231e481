using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.GL.Mapper;
using VelreLor.AccountingServices.GL.Model;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.GL;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.GL
{
    /// <summary>
    /// A service class for handling requests against prefixes.
    /// </summary>
    /// <seealso cref="VelreLor.AccountingServices.Interfaces.Service.GL.IGLPrefixService" />
    public class GLPrefixService : IGLPrefixService
    {
        #region Private Fields

        private IGLPrefixRepository _prefixRepository;
        private ICustomDescriptionService _customDescriptionService;
        private string _prefixType;

        private IModelMapper<GLPrefixModel, GLPrefix> _mapper = new GLPrefixMapper();

        #endregion Private Fields

        #region C-tor

        /// <summary>
        /// Initializes a new instance of the <see cref="GLPrefixService" /> class.
        /// </summary>
        /// <param name="prefixType">The prefix type.</param>
        /// <param name="prefixRepository">The prefix repository.</param>
        /// <param name="customDescriptionService">The custom description service.</param>
        /// <exception cref="System.ArgumentNullException">customDescriptionService</exception>
        public GLPrefixService(string prefixType, IGLPrefixRepository prefixRepository, ICustomDescriptionService customDescriptionService)
        {
            // The prefix type decides which layout GetKeyFieldInfo uses; only "PA", "PB" and "PC"
            // are supported.
            this._prefixType = prefixType;
            // Unlike customDescriptionService, a null repository is accepted here and only fails
            // when it is first used.
            _prefixRepository = prefixRepository;
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
        }

        #endregion C-tor

        #region IServiceOverrides

        /// <summary>
        /// Gets the specified prefix.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public GLPrefixModel Get(string key)
        {
            // Only null is rejected; prefix keys get no length or format check.
            this.ValidateKey(key);
            var formattedKey = this.GetFormattedKey(key);

            var entity = _prefixRepository.Get(formattedKey);

            // Custom fields are read with the raw key, which is the same as the formatted key
            // because GetFormattedKey returns its input unchanged.
            var customFields = this._prefixRepository.GetCustomFields(key);
            return entity == null ? null : EntityToModel(entity, customFields);
        }

        /// <summary>
        /// Gets the updated prefix model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>
        /// The re-read model, if it isn't the same, otherwise, we will return null to indicate no change.
        /// </returns>
        public GLPrefixModel GetUpdated(GLPrefixModel model)
        {
            var newModel = this.Get(model.PrimaryKey);
            if (newModel != null)
            {
                // Equal stamps mean nothing has changed since the model was read, so null is
                // returned.
                if (!model.DateTimeStamp.Equals(newModel.DateTimeStamp))
                {
                    return newModel;
                }
            }

            return null;
        }

        /// <summary>
        /// Checks if a prefix exists.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">key</exception>
        public bool Exists(string key)
        {
            this.ValidateKey(key);
            var entity = this.GetFormattedKey(key);

            return this._prefixRepository.Exists(entity);
        }

        /// <summary>
        /// Gets a list of all key fields and their corresponding description fields.
        /// </summary>
        /// <value>
        /// A list of all key fields and their corresponding description fields.
        /// </value>
        public IDictionary<string, string> GetAllList()
        {
            // Uses the repository's GetAllList rather than GetAll. ToDictionary throws if two
            // entries share a PrimaryKey.
            var list = _prefixRepository.GetAllList().ToList();
            return list.ToDictionary(x => x.PrimaryKey, x => x.Description);
        }

        /// <summary>
        /// Updates the specified model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <exception cref="System.ArgumentNullException">model</exception>
        public void Update(GLPrefixModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            this.ValidateKey(model.PrimaryKey);
            var formattedKey = this.GetFormattedKey(model.PrimaryKey);

            // NOTE: We need the key, so we need to do a get to the raw entity
            var glPrefixEntity = _prefixRepository.Get(formattedKey);

            // The entity is built only from the model; the record read above does not feed into
            // it.
            var glPrefixEntityToUpdate = ModelToEntity(model);
            this._prefixRepository.Update(glPrefixEntityToUpdate);

            // A null CustomFields leaves the stored custom fields unchanged.
            if (model.CustomFields != null)
            {
                this._prefixRepository.SetCustomFields(formattedKey, model.CustomFields);
            }
        }

        /// <summary>
        /// Adds the specified model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <exception cref="System.ArgumentNullException">model</exception>
        public void Add(GLPrefixModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            this.ValidateKey(model.PrimaryKey);
            var formattedKey = this.GetFormattedKey(model.PrimaryKey);

            var glPrefixEntityToAdd = this.ModelToEntity(model);
            this._prefixRepository.Add(glPrefixEntityToAdd);

            if (model.CustomFields != null)
            {
                this._prefixRepository.SetCustomFields(formattedKey, model.CustomFields);
            }
        }

        /// <summary>
        /// Deletes the named key.
        /// </summary>
        /// <param name="key">The primary key.</param>
        public void Remove(string key)
        {
            // The entity read here is never used, and no change log entry is written for prefixes.
            var prefixEntity = _prefixRepository.Get(key);
            // The row is removed before its custom fields, so a failure in between can leave
            // custom fields without a row.
            _prefixRepository.Remove(key);
            _prefixRepository.RemoveCustomFields(key);
        }

        /// <summary>
        /// Returns the key field info.
        /// </summary>
        /// <returns>
        /// The key field info for this section type.
        /// </returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public KeyFieldInfo GetKeyFieldInfo()
        {
            // The match is exact and case sensitive; any other prefix type throws
            // NotImplementedException.
            switch (_prefixType)
            {
                case "PA":
                    return _customDescriptionService.GetKeyFieldInfo((int)SystemModule.GL, (int)GlSetupLayoutType.Prefix_A);
                case "PB":
                    return _customDescriptionService.GetKeyFieldInfo((int)SystemModule.GL, (int)GlSetupLayoutType.Prefix_B);
                case "PC":
                    return _customDescriptionService.GetKeyFieldInfo((int)SystemModule.GL, (int)GlSetupLayoutType.Prefix_C);
                default:
                    throw new NotImplementedException();
            }
        }

        #endregion IServiceOverrides

        #region Methods

        /// <summary>
        /// Validates the key.
        /// <exception cref="System.ArgumentException">key</exception>
        /// </summary>
        private void ValidateKey(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }
        }

        /// <summary>
        /// Gets the formatted key.
        /// </summary>
        /// <param name="unformattedKey">The unformatted key.</param>
        /// <returns>formatted key</returns>
        private string GetFormattedKey(string unformattedKey)
        {
            return unformattedKey;
        }

        /// <summary>
        /// Maps the Entity to the Model.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="customFields">The custom fields.</param>
        /// <returns>
        /// Mapped model
        /// </returns>
        private GLPrefixModel EntityToModel(GLPrefix entity, CustomFields customFields = null)
        {
            var model = new GLPrefixModel();
            _mapper.SetModelFields(model, entity);
            model.CustomFields = customFields;
            model.IsDirty = false;

            return model;
        }

        /// <summary>
        /// Maps the Model to the Entity.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>
        /// Mapped Entity
        /// </returns>
        private GLPrefix ModelToEntity(GLPrefixModel model)
        {
            var entity = new GLPrefix();
            _mapper.SetEntityFields(entity, model);

            return entity;
        }

        #endregion Methods
    }
}
