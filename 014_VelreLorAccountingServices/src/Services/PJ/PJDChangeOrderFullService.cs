/*
 * Reads and saves project change orders by coordinating repositories, a mapper, a validator, a
 * numbering service and a contact service. A read validates the index and loads the change order.
 * It then places the sum of its change requests' estimates and the job name onto the mapped DTO. A
 * save validates and maps the incoming DTO and fills in the number and sort key. It then either
 * allocates a new index from the key factory and inserts, or copies the stored row ID and updates.
 * Once a saved entity is available, its from and to contacts are associated under its index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ
{
    public class PJDChangeOrderFullService : IPJDChangeOrderFullService
    {
        #region Fields

        private readonly IPJChangeOrderRepository pjChangeOrderRepository;
        private readonly IPJDChangeOrderFullServiceValidator pjdChangeOrderValidator;
        private readonly IPJChangeRequestRepository pjChangeRequestRepository;
        private readonly IPJJobRepository pjJobRepository;
        private readonly IPJKeyFactoryRepository pjKeyFactoryRepository;
        private readonly IPJDChangeOrderMapper pjdChangeOrderMapper;
        private readonly IPJDChangeOrderNextNumberService pjdChangeOrderNextNumberService;
        private readonly IPJDocumentContactService pjDocumentContactService;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Each dependency passes ValidateParameter.IsNotNull before any field is assigned.
        /// </summary>
        public PJDChangeOrderFullService(
            IPJChangeOrderRepository pjChangeOrderRepository,
            IPJDChangeOrderMapper pjdChangeOrderMapper,
            IPJDChangeOrderFullServiceValidator pjdChangeOrderValidator,
            IPJChangeRequestRepository pjChangeRequestRepository,
            IPJJobRepository pjJobRepository,
            IPJDChangeOrderNextNumberService pjdChangeOrderNextNumberService,
            IPJDocumentContactService pjDocumentContactService,
            IPJKeyFactoryRepository pjKeyFactoryRepository)
        {
            ValidateParameter.IsNotNull(pjChangeOrderRepository, "pjChangeOrderRepository");
            ValidateParameter.IsNotNull(pjdChangeOrderMapper, "pjdChangeOrderMapper");
            ValidateParameter.IsNotNull(pjdChangeOrderValidator, "pjdChangeOrderValidator");
            ValidateParameter.IsNotNull(pjChangeRequestRepository, "pjChangeRequestRepository");
            ValidateParameter.IsNotNull(pjJobRepository, nameof(pjJobRepository));
            ValidateParameter.IsNotNull(pjdChangeOrderNextNumberService, nameof(pjdChangeOrderNextNumberService));
            ValidateParameter.IsNotNull(pjDocumentContactService, nameof(pjDocumentContactService));
            ValidateParameter.IsNotNull(pjKeyFactoryRepository, nameof(pjKeyFactoryRepository));

            this.pjChangeOrderRepository = pjChangeOrderRepository;
            this.pjdChangeOrderMapper = pjdChangeOrderMapper;
            this.pjdChangeOrderValidator = pjdChangeOrderValidator;
            this.pjChangeRequestRepository = pjChangeRequestRepository;
            this.pjJobRepository = pjJobRepository;
            this.pjdChangeOrderNextNumberService = pjdChangeOrderNextNumberService;
            this.pjDocumentContactService = pjDocumentContactService;
            this.pjKeyFactoryRepository = pjKeyFactoryRepository;
        }

        #endregion Constructor

        #region Methods

        public PJDChangeOrderItemDTO GetByCOIndex(double coIndex)
        {
            // Validation runs before any repository call, so an index the validator rejects never
            // reaches the repositories.
            this.pjdChangeOrderValidator.ValidateGet(coIndex);

            var changeOrder = this.pjChangeOrderRepository.Get(coIndex);

            var changeRequests = this.pjChangeRequestRepository.GetListByChangeOrderIndex(coIndex);
            // A null change-request list counts as 0; for example, requests with estimates of 100
            // and 250 give a Total_Estimate of 350.
            var totalEstimate = changeRequests?.Sum(x => x.Total_Estimate) ?? 0;

            var job = this.pjJobRepository.GetPJJob(changeOrder.Job);
            
            var changeOrderDTO = this.pjdChangeOrderMapper.MapEntityToDTO(changeOrder);

            // These two values are set after mapping, so they replace whatever the mapper put in
            // those fields; a missing job gives an empty name instead of null.
            changeOrderDTO.Total_Estimate = totalEstimate;
            changeOrderDTO.Job_Name = job?.JobName ?? string.Empty;

            return changeOrderDTO;
        }

        public double Save(PJDChangeOrderSaveDTO dto)
        {
            this.pjdChangeOrderValidator.ValidateSave(dto);

            var pjChangeOrder = pjdChangeOrderMapper.MapSaveDTOToEntity(dto);
            double newCOIndex = 0;

            // A null mapper result ends the save with 0, the same value that marks a new change
            // order in the DTO, and no contacts are touched.
            if (pjChangeOrder == null)
            {
                return newCOIndex;
            }

            // Numbering runs before the insert/update branch, so both paths store a current Number
            // and Number_Sort_Key.
            this.PopulateNextNumberAndSortKey(pjChangeOrder);

            //new
            if (object.Equals(dto.ChangeOrderIndex, 0.0))
            {
                // A new change order takes the key factory's incremented "PJ Document" index as
                // its Change_Order_Index before it is added.
                var key = pjKeyFactoryRepository.IncrementIndex(new PJKeyFactoryKey { Name = "PJ Document" });
                pjChangeOrder.Change_Order_Index = key.LastIndex;

                pjChangeOrder = this.pjChangeOrderRepository.AddWithReturn(pjChangeOrder);
            }
            //update
            else
            {
                // The stored row is read by primary key only to copy its Row_ID onto the freshly
                // mapped entity before Update.
                var changeOrder = this.pjChangeOrderRepository.Get(pjChangeOrder.PrimaryKey);
                pjChangeOrder.Row_ID = changeOrder.Row_ID;

                this.pjChangeOrderRepository.Update(pjChangeOrder);
            }

            // If AddWithReturn returns null, 0 is returned and contacts are skipped; on the update
            // path the entity cannot be null here.
            if (pjChangeOrder != null)
            {
                newCOIndex = pjChangeOrder.Change_Order_Index;
                // Contacts are saved against the index just stored, so a new change order gets its
                // contacts under the key-factory index.
                this.SaveContacts(newCOIndex, dto.JobIndex, dto.FromContact, dto.ToContact);
            }
            
            return newCOIndex;
        }

        /// <summary>
        /// Populates the next number and sort key for a 'new' Change Order (i.e. a Change Order with 
        /// blank Number string).
        /// We will also refresh the Sort Key so that the user may modify the Change Order Number 
        /// in the UI.
        /// </summary>
        /// <param name="changeOrder">Change Order entity</param>
        private void PopulateNextNumberAndSortKey(PJChangeOrder changeOrder)
        {
            if (string.IsNullOrEmpty(changeOrder.Number))
            {
                // The next number is requested per Job_Index; a number already present, including
                // one typed by the user, is kept.
                changeOrder.Number = this.pjdChangeOrderNextNumberService.GetNextNumber(changeOrder.Job_Index);
            }

            changeOrder.Number_Sort_Key = this.pjdChangeOrderNextNumberService.GetSortKey(changeOrder.Number);
        }

        private void SaveContacts(double coIndex, double jobIndex, string fromContact, string toContact)
        {
            Guid fromContactGuid, toContactGuid;
   
            // Both strings must parse as GUIDs. If either is null, empty or malformed, neither
            // contact is associated and nothing is reported.
            if (Guid.TryParse(fromContact, out fromContactGuid) && Guid.TryParse(toContact, out toContactGuid))
            {
                var fromContacts = new List<Guid>{fromContactGuid};
                var toContacts = new List<Guid>{toContactGuid};

                // From is associated before To, each as a one-element list under its own usage and
                // the job index.
                this.pjDocumentContactService.AssociateContacts(coIndex, PJDocumentContactUsage.ChangeOrderFrom, fromContacts, jobIndex);
                this.pjDocumentContactService.AssociateContacts(coIndex, PJDocumentContactUsage.ChangeOrderTo, toContacts, jobIndex);
            }
        }

        #endregion Methods
    }
}
