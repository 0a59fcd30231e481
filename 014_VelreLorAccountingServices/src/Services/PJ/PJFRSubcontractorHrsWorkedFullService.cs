/*
 * Saves, reads and deletes the subcontractor hours-worked rows of a field report, checking each
 * get, save and remove with the validator before the repository is touched. Save chooses between
 * adding and updating by looking at the row's index. A new row takes its index from the shared "PJ
 * Document" counter in the key factory. Deletes and updates go through the base class's in-use
 * helpers. Adds, updates and removes are written to the log only when the caller marks the field
 * report as finalized.
 */
using static VelreLor.AccountingCore.Constants.PJConstants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Services.PJ
{
    public class PJFRSubcontractorHrsWorkedFullService : PJFRObservationServiceBase<PJFRSubcontractorHrsWorked>, IPJFRSubcontractorHrsWorkedFullService
    {
        private readonly ILoggingService<PJFRSubcontractorHrsWorked> _pjfrLoggingService;
        private readonly IPJFRSubcontractorHrsWorkedRepository _pjfrSubcontractorHrsWorkedRepository;
        private readonly IPJFRSubcontractorHrsWorkedFullServiceValidator _pjfrSubcontractorHrsWorkedValidator;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;

        /// <summary>
        /// Each of the four dependencies is required, and a null one throws ArgumentNullException
        /// naming that parameter; the base class is given null.
        /// </summary>
        public PJFRSubcontractorHrsWorkedFullService(IPJFRSubcontractorHrsWorkedRepository subcontractorHrsWorkedRepository, IPJKeyFactoryRepository keyFactoryRepository, IPJFRSubcontractorHrsWorkedFullServiceValidator validator, ILoggingService<PJFRSubcontractorHrsWorked> loggingService)
            : base(null)
        {
            _pjfrSubcontractorHrsWorkedRepository = subcontractorHrsWorkedRepository ?? throw new ArgumentNullException("subcontractorHrsWorkedRepository");
            _pjKeyFactoryRepository = keyFactoryRepository ?? throw new ArgumentNullException("keyFactoryRepository");
            _pjfrSubcontractorHrsWorkedValidator = validator ?? throw new ArgumentNullException("validator");
            _pjfrLoggingService = loggingService ?? throw new ArgumentNullException("loggingService");
        }

        /// <summary>
        /// Validation runs before the lookup, so the repository only sees a key once the validator
        /// has processed it.
        /// </summary>
        public PJFRSubcontractorHrsWorked Get(PJFRSubcontractorHrsWorkedKey key)
        {
            _pjfrSubcontractorHrsWorkedValidator.ValidateGet(key);
            return _pjfrSubcontractorHrsWorkedRepository.Get(key);
        }

        /// <summary>
        /// Unlike the other operations, this passes the index straight to the repository without
        /// validation.
        /// </summary>
        public IEnumerable<PJFRSubcontractorHrsWorked> GetListBySubcontractor(double subcontractorIndex)
        {
            return _pjfrSubcontractorHrsWorkedRepository.GetListBySubcontractor(subcontractorIndex);
        }

        /// <summary>
        /// For a finalized report, the row is read and logged before it is deleted, since it can no
        /// longer be read for the log afterwards.
        /// </summary>
        public void Remove(PJFRSubcontractorHrsWorkedDeleteDTO subcontractHoursWorkedDeleteDTO)
        {
            _pjfrSubcontractorHrsWorkedValidator.ValidateRemove(subcontractHoursWorkedDeleteDTO.SubcontractorHrsWorkedIndex);
            if (subcontractHoursWorkedDeleteDTO.FieldReportIsFinalized)
            {
                var subcontractorHrsWorked = _pjfrSubcontractorHrsWorkedRepository.Get(new PJFRSubcontractorHrsWorkedKey()
                {
                    Sub_Hrs_Wrkd_Index = subcontractHoursWorkedDeleteDTO.SubcontractorHrsWorkedIndex
                });
                var logDescription = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.PJFRSubcontractorHrsWorked);
                _pjfrLoggingService.LogRemove(subcontractorHrsWorked, logDescription);
            }
            // The delete key is rebuilt from the same index that was validated and logged above.
            DeleteAndHandleInUse(_pjfrSubcontractorHrsWorkedRepository, new PJFRSubcontractorHrsWorkedKey()
            {
                Sub_Hrs_Wrkd_Index = subcontractHoursWorkedDeleteDTO.SubcontractorHrsWorkedIndex
            });
        }

        public PJFRSubcontractorHrsWorked Save(PJFRSubcontractorHrsWorkedSave entity)
        {
            _pjfrSubcontractorHrsWorkedValidator.ValidateSave(entity.SubcontractorHrsWorked);

            // A zero index means the row is new, while any other index updates an existing row;
            // for example, index 0 goes to Add and index 1234 goes to Update.
            if (!entity.SubcontractorHrsWorked.Sub_Hrs_Wrkd_Index.Equals(0))
            {
                return Update(entity);
            }

            return Add(entity);
        }

        private PJFRSubcontractorHrsWorked Add(PJFRSubcontractorHrsWorkedSave entity)
        {
            //Get key with incremented index
            var keyFactoryKey = new PJKeyFactoryKey
            {
                Name = "PJ Document"
            };
            // Incrementing the shared counter reserves the next index, and its LastIndex becomes
            // this row's key; if the counter moves from 500 to 501, the row is stored with index
            // 501.
            var keyFactory = _pjKeyFactoryRepository.IncrementIndex(keyFactoryKey);

            entity.SubcontractorHrsWorked.Sub_Hrs_Wrkd_Index = keyFactory.LastIndex;
            // Any Row_ID the caller supplied is cleared before the insert.
            entity.SubcontractorHrsWorked.Row_ID = null;

            _pjfrSubcontractorHrsWorkedRepository.Add(entity.SubcontractorHrsWorked);
            if (entity.FieldReportIsFinalized)
            {
                var logDescription = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.PJFRSubcontractorHrsWorked);
                _pjfrLoggingService.LogAdd(entity.SubcontractorHrsWorked, logDescription);
            }
            // The caller gets back the same object it passed in, now carrying its new index.
            return entity.SubcontractorHrsWorked;
        }

        /// <summary>
        /// The stored copy is read before the write, so the log can record the old values next to
        /// the new ones; reading it after the update would return the new values.
        /// </summary>
        private PJFRSubcontractorHrsWorked Update(PJFRSubcontractorHrsWorkedSave entity)
        {
            //Get original for logging
            var original = _pjfrSubcontractorHrsWorkedRepository.Get(entity.SubcontractorHrsWorked.PrimaryKey);
            UpdateAndHandleInUse(_pjfrSubcontractorHrsWorkedRepository, entity.SubcontractorHrsWorked);

            if (entity.FieldReportIsFinalized)
            {
                var logDescription = FieldReportLoggingConstants.GetTaskDescriptionFromEnum(FieldReportLoggingConstants.LogTask.PJFRSubcontractorHrsWorked);
                _pjfrLoggingService.LogUpdate(original, entity.SubcontractorHrsWorked, logDescription);
            }

            return entity.SubcontractorHrsWorked;
        }
    }
}
