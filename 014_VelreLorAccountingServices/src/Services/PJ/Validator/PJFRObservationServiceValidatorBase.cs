/*
 * Holds save checks shared by every field-report observation type. ValidateSaveObservation throws
 * at once on a missing payload or parent context, then checks that the context matches the
 * database and passes the concurrency check. After that it collects a notes-length error.
 * ValidateSaveForDpp wraps the subclass ValidateSave: it first rejects finalized reports, then
 * temporarily blanks listed properties whose values equal the stored ones so those properties are
 * not validated. It restores those properties after validation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.Mobile.RolesProviderService;

using PJConstants = VelreLor.AccountingCore.Constants.PJConstants;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
   public abstract class PJFRObservationServiceValidatorBase<TEntity, TEntityKey, TEntitySave> : PJFRValidatorBase<TEntity, TEntityKey>
      where TEntity : EntityBaseNotesAndAttachments<TEntityKey>
      where TEntitySave : PJFRObservationBase<TEntity, TEntityKey>
   {
      protected PJFRObservationServiceValidatorBase(IPJFRFieldReportRepository fieldReportRepository, IPJFRFieldReportParentContextRepository fieldReportParentContextRepository, IRolesProviderService rolesProviderService, IMasterSQLMetaDataService metaDataService, IEnhancedRepository<TEntity, TEntityKey> repository, MasterSQLMetaDataService.MetaDataAlias metadataGroupAlias) : base(fieldReportRepository, fieldReportParentContextRepository, rolesProviderService, metaDataService, repository, metadataGroupAlias)
      {
      }

      //Some entities have a bunch of readonly values that come back from the database and should not have constraints for these fields,
      // if the values being recieved on the DTO are the same as the database
      public virtual IReadOnlyCollection<string> PropertiesToNotValidateWhenUnchanged()
      {
         // By default no property is excluded, so ValidateSaveForDpp behaves like a plain
         // ValidateSave unless a subclass overrides this.
         return Array.Empty<string>();
      }

      private void ValidateFieldReportParentContextNotFinalized(PJFRFieldReportParentContext fieldReportParentContext)
      {
         // The comparison with true covers both a null context and a null Finalized, and neither
         // blocks the save.
         if (fieldReportParentContext?.Finalized == true)
         {
            throw new ServiceValidationException(String.Format(CultureInfo.InvariantCulture, ValidationMessages.FinalizedFieldReport), ExceptionTypeEnum.ValidationException);
         }
      }

      //These are the shared checks between all PJF Observation types when saving.
      protected IEnumerable<string> ValidateSaveObservation<T>(T fullEntity) where T : PJFRObservationBase<TEntity, TEntityKey>
      {
         var errors = new List<string>();
         if (fullEntity == null)
         {
            // Missing payload or context throws immediately as ObjectRelatedException rather than
            // being collected as an error.
            throw new ServiceValidationException(string.Empty, string.Empty, String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, typeof(T).Name), ExceptionTypeEnum.ObjectRelatedException);
         }
         if (fullEntity.FieldReportParentContext == null)
         {
            throw new ServiceValidationException(string.Empty, string.Empty, String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFRFieldReportParentContext)), ExceptionTypeEnum.ObjectRelatedException);
         }
         ValidateFieldReportParentContextExistsAndMatchesDB(fullEntity.FieldReportParentContext);
         ValidateConcurrency(fullEntity.FieldReportParentContext);

         // Notes longer than the limit are collected as an error. For example, if the limit is
         // 4000, 4001 characters yields a message carrying both lengths.
         if (fullEntity.Entity?.Notes != null && fullEntity.Entity.Notes.Length > PJConstants.NotesMaxLengthTemp)
         {
            errors.Add(String.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidFieldLength, nameof(fullEntity.Entity.Notes), fullEntity.Entity.Notes.Length, PJConstants.NotesMaxLengthTemp));
         }
         return errors;
      }

      public void ValidateSaveForDpp(TEntitySave fullEntity, TEntity dbEntity)
      {
         // The finalized check runs before anything else, even when dbEntity is null.
         ValidateFieldReportParentContextNotFinalized(fullEntity?.FieldReportParentContext);

         if(fullEntity != null && dbEntity != null)
         {
            var propertiesToNotValidate = PropertiesToNotValidateWhenUnchanged();
            var revertProperties = new List<PropertyInfo>();
            foreach(var prop in propertiesToNotValidate)
            {
               // Names that do not match a property are skipped without error.
               var propInfo = typeof(TEntity).GetProperty(prop);
               if (propInfo != null)
               {
                   var newValue = propInfo.GetValue(fullEntity.Entity);
                   var oldValue = propInfo.GetValue(dbEntity);
                   // Only a non-null new value equal to the stored value is blanked. For example,
                   // Reading 5 against a stored 5 becomes null for validation, while 5 against 6
                   // is validated as sent.
                   if (newValue != null && newValue.Equals(oldValue))
                   {
                       revertProperties.Add(propInfo);
                       propInfo.SetValue(fullEntity.Entity, null);
                   }
               }
            }

            ValidateSave(fullEntity);

            foreach (var revertProperty in revertProperties)
            {
                // Blanked properties get the stored value back, which equals the value they had
                // before blanking.
                revertProperty.SetValue(fullEntity.Entity, revertProperty.GetValue(dbEntity));
            }
         }
         else
         {
            // Without both objects nothing is blanked, and the subclass validation runs on the
            // payload as given.
            ValidateSave(fullEntity);
         }

      }

      public abstract void ValidateSave(TEntitySave entity);
   }
}
