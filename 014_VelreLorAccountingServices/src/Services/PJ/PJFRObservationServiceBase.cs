/*
 * Shared plumbing for field report services. The non-generic base runs a repository delete or
 * update, and turns an in-use failure into a warning-level validation error that carries the
 * record key. The generic base adds in-memory sorting and paging by a property named at run time,
 * plus reading, copying and saving the parent field report context.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Properties;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingServices.Services.PJ
{
    public abstract class PJFRFieldReportServiceBase
    {
        /// <summary>
        /// Deletes an entity using the <paramref name="repository"/>, handling any special scenarios that might arise.
        /// </summary>
        protected void DeleteAndHandleInUse<TEntityType, TEntityKey>(IRepository<TEntityType, TEntityKey> repository,
                                                                     TEntityKey key)
                                                                     where TEntityType : EntityBase<TEntityKey>
        {

            // Delete and update differ only in the action and in where the key comes from. Delete
            // uses the caller's key and update uses the entity's PrimaryKey; either way, that key
            // lands in the error's RecordKey entry.
            this.ExecuteAndHandleInUse(() => repository.Remove(key), key);
        }

        /// <summary>
        /// Updates an existing entity using the <paramref name="repository"/>, handling any special scenarios 
        /// that might arise.
        /// </summary>
        protected void UpdateAndHandleInUse<TEntityType, TEntityKey>(IRepository<TEntityType, TEntityKey> repository,
                                                                     TEntityType entity)
                                                                     where TEntityType : EntityBase<TEntityKey>
        {
            this.ExecuteAndHandleInUse(() => repository.Update(entity), entity.PrimaryKey);
        }

        private void ExecuteAndHandleInUse<TEntityKey>(Action action, TEntityKey key)
        {
            try
            {
                action();
            }
            catch (TSMarshalDataException ex)
            {
                if (ex.GetErrorCode().Equals(tsErrorCodes.IN_USE))
                {
                    // The exception's context names the entity, and its first letter is
                    // capitalised: a context of job becomes Job. A null, empty or whitespace
                    // context falls back to Record, so the message always names something.
                    string entityType = FirstLetterToUpperCase(ex.GetContext());
                    entityType = string.IsNullOrWhiteSpace(entityType) ? "Record" : entityType;
                    // The error is raised at Warning level, and ErrorInfo carries the key under
                    // RecordKey.
                    throw new ServiceValidationException(
                        string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyRecordLocked, entityType),
                        ServiceErrorLevel.Warning)
                    {
                        ErrorInfo = { { "RecordKey", key } }
                    };
                }
                // For any code other than IN_USE, the bare throw rethrows the original exception
                // with its stack trace.
                throw;
            }
        }

        /// <summary>
        /// Only the first character changes, using invariant culture. Null or empty input returns
        /// null, not an empty string.
        /// </summary>
        private string FirstLetterToUpperCase(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            char[] toCharArray = str.ToCharArray();
            toCharArray[0] = Char.ToUpperInvariant(toCharArray[0]);
            return new string(toCharArray);
        }
    }

    public abstract class PJFRObservationServiceBase<TEntity> : PJFRFieldReportServiceBase
    {
        private readonly IPJFRFieldReportParentContextRepository _pjfrFieldReportParentContextRepository;

        protected PJFRObservationServiceBase(IPJFRFieldReportParentContextRepository pjfrFieldReportParentContextRepository)
        {
            _pjfrFieldReportParentContextRepository = pjfrFieldReportParentContextRepository;
        }

        protected PJFObservationList<TEntity> ApplySortingAndPaging(IList<TEntity> entities, IPJFObservationListDTO observationListDTO)
        {
            if (entities == null) throw new ArgumentNullException(nameof(entities));
            if (observationListDTO == null) throw new ArgumentNullException(nameof(observationListDTO));

            int totalCount = entities.Count();
            // With 10 entities and Skip 10, the list is empty and TotalRowCount is 10. This return
            // comes before the sort field is looked up, so empty input with Skip 0 never checks
            // SortField.
            if (observationListDTO.Skip >= totalCount)
            {
                return new PJFObservationList<TEntity>
                {
                    List = new List<TEntity>(),
                    TotalRowCount = totalCount
                };
            }
            // SortField must name a public property of TEntity. Both sides are upper-cased
            // invariantly, so matching ignores case, and an unknown name makes the dictionary
            // indexer throw KeyNotFoundException.
            string sortingPropertyName = observationListDTO.SortField.ToUpperInvariant();
            Dictionary<string, PropertyInfo> entityProperties =
                typeof(TEntity).GetProperties()
                               .ToDictionary(propertyInfo => propertyInfo.Name.ToUpperInvariant(), propertyInfo => propertyInfo);
            PropertyInfo sortingProperty = entityProperties[sortingPropertyName];
            IEnumerable<TEntity> filteredEntities = null;
            if (observationListDTO.SortDirection.Equals(SortDirection.Ascending))
            {
                filteredEntities = entities.OrderBy(entity => sortingProperty.GetValue(entity, null));
            }
            else
            {
                filteredEntities = entities.OrderByDescending(entity => sortingProperty.GetValue(entity, null));
            }
            // The query is deferred: sorting, skipping and taking run when List is enumerated.
            filteredEntities = filteredEntities.Skip(observationListDTO.Skip);
            // A Take of zero or less means no limit. With 25 entities and Skip 20, Take 0 gives 5
            // items and Take 3 gives 3.
            if (observationListDTO.Take > 0)
            {
                filteredEntities = filteredEntities.Take(observationListDTO.Take);
            }
            return new PJFObservationList<TEntity>
            {
                List = filteredEntities,
                TotalRowCount = totalCount
            };
        }

        protected void CopyParent(PJFRFieldReportParentContext source, PJFRFieldReportParentContext dest)
        {
            // If either side is null, nothing is copied and no error is raised.
            if (dest != null && source != null)
            {
                dest.Finalized = source.Finalized;
                dest.Job = source.Job;
                dest.Row_ID = source.Row_ID;
            }
        }

        protected PJFRFieldReportParentContext GetFieldReportParentContext(double fieldReportIndex)
        {
            return _pjfrFieldReportParentContextRepository.Get(new PJFRFieldReportParentContextKey()
            {
                Field_Report_Index = fieldReportIndex
            });
        }

        protected void UpdateFieldReportParent(PJFRFieldReportParentContext parentContext)
        {
            // A locked parent surfaces as the warning-level validation error from the in-use
            // handling.
            UpdateAndHandleInUse(_pjfrFieldReportParentContextRepository, parentContext);
        }
    }
}
