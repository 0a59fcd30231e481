/*
 * Shared save logic for commitment change orders (CCOs), used by derived services. SaveCCO
 * validates the DTO first, then branches on CommitmentCOIndex: zero adds a new CCO and any other
 * value updates an existing one. Both paths map the DTO to an entity and stamp the
 * sharedDateTimeStamp field. They recompute amounts and statuses in HandleStatusChange. Then, in
 * one transaction, they write the entity, read it back and map it to the returned DTO. Unless
 * forCCOD is set, they also associate the to and from contacts. Data-layer timestamp conflicts
 * reach callers as ConcurrencyException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Unity;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingServices.Services.PJ
{
    public abstract class PJDCommitmentChangeOrderBase
    {

        private readonly IPJDCommitmentChangeOrderRepository pjdCommitmentChangeOrderRepository;
        private readonly IPJDCommitmentChangeOrderMapper pjCommitmentChangeOrderMapper;
        private readonly IPJDCommitmentChangeOrderBaseServiceValidator pjCommitmentChangeOrderBaseServiceValidator;
        private readonly IPJSectionedNumberService pjSectionedNumberService;
        private readonly IPJDocumentContactService pjDocumentContactService;
        /// <summary>
        /// Set at the start of each add or update and read later by HandleStatusChange. It is an
        /// instance field, so calls on the same instance share it.
        /// </summary>
        private DateTime sharedDateTimeStamp;
        /// <summary>
        /// Protected so derived services can open their own transactions and draw keys with the
        /// same factory and repository.
        /// </summary>
        protected IPervasiveTransactionFactory _pervasiveTransactionFactory;
        protected IPJKeyFactoryRepository pjKeyFactoryRepository;

        /// <summary>
        /// Default constructor
        /// </summary>
        protected PJDCommitmentChangeOrderBase(IUnityContainer container)
        {
            pjdCommitmentChangeOrderRepository = container.Resolve<IPJDCommitmentChangeOrderRepository>();
            pjCommitmentChangeOrderMapper = container.Resolve<IPJDCommitmentChangeOrderMapper>();
            _pervasiveTransactionFactory = container.Resolve<IPervasiveTransactionFactory>();
            pjKeyFactoryRepository = container.Resolve<IPJKeyFactoryRepository>();
            pjCommitmentChangeOrderBaseServiceValidator = container.Resolve<IPJDCommitmentChangeOrderBaseServiceValidator>();
            pjDocumentContactService = container.Resolve<IPJDocumentContactService>();
            pjSectionedNumberService = new PJSectionedNumberService(maxLength: 12);
        }

        /// <summary>
        /// For testing to allow passing in mocks.
        /// </summary>
        protected PJDCommitmentChangeOrderBase(
            IPJDCommitmentChangeOrderRepository pjdCommitmentChangeOrderRepository,
            IPJDCommitmentChangeOrderMapper pjCommitmentChangeOrderMapper,
            IPervasiveTransactionFactory pervasiveTransactionFactory,
            IPJKeyFactoryRepository pjKeyFactoryRepository,
            IPJDCommitmentChangeOrderBaseServiceValidator pjCommitmentChangeOrderBaseServiceValidator,
            IPJDocumentContactService pjDocumentContactService)
        {
            // Each injected dependency goes through ValidateParameter.IsNotNull before any field
            // is assigned.
            ValidateParameter.IsNotNull(pjdCommitmentChangeOrderRepository, nameof(pjdCommitmentChangeOrderRepository));
            ValidateParameter.IsNotNull(pjCommitmentChangeOrderMapper, nameof(pjCommitmentChangeOrderMapper));
            ValidateParameter.IsNotNull(pervasiveTransactionFactory, nameof(pervasiveTransactionFactory));
            ValidateParameter.IsNotNull(pjKeyFactoryRepository, nameof(pjKeyFactoryRepository));
            ValidateParameter.IsNotNull(pjCommitmentChangeOrderBaseServiceValidator, nameof(pjCommitmentChangeOrderBaseServiceValidator));
            ValidateParameter.IsNotNull(pjDocumentContactService, nameof(pjDocumentContactService));

            this.pjdCommitmentChangeOrderRepository = pjdCommitmentChangeOrderRepository;
            this.pjCommitmentChangeOrderMapper = pjCommitmentChangeOrderMapper;
            this._pervasiveTransactionFactory = pervasiveTransactionFactory;
            this.pjKeyFactoryRepository = pjKeyFactoryRepository;
            this.pjCommitmentChangeOrderBaseServiceValidator = pjCommitmentChangeOrderBaseServiceValidator;
            this.pjDocumentContactService = pjDocumentContactService;
            // The number helper cannot be injected here either, so mocks cannot replace it; it is
            // built with the same length 12 as in the container constructor.
            pjSectionedNumberService = new PJSectionedNumberService(maxLength: 12);
        }

        /// <summary>
        /// Compares the value with default(T). For a double index, 0.0 counts as default, which
        /// SaveCCO reads as "not yet saved".
        /// </summary>
        protected static bool IsDefault<T>(T value)
        {
            return value.Equals(default(T));
        }

        protected void ExecutePervasiveTransaction(Action action)
        {
            try
            {
                // The action runs inside the transaction. Commit is reached only if the action
                // returns normally; if it throws, the transaction is disposed without Commit being
                // called.
                using (IPervasiveTransaction transaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    action();
                    transaction.Commit();
                }
            }
            catch (DataConflictWithObjectException dcwoe)
            {
                // Only the message is carried over into the ConcurrencyException.
                throw new ConcurrencyException(dcwoe.Message);
            }
            catch (TSMarshalDataException sme)
            {
                // Only the timestamp error code is treated as a concurrency conflict. Every other
                // marshal error is rethrown with its original stack.
                if (sme.GetErrorCode().Equals(tsErrorCodes.ELNETIA_INTL_TIMESTAMP))
                {
                    throw new ConcurrencyException(sme.Message);
                }
                else
                {
                    throw;
                }
            }


        }

        protected PJDCommitmentChangeOrderSaveDTO SaveCCO(PJDCommitmentChangeOrderSaveDTO dto)
        {
            // Passes forCCOD as false, so the add or update path also saves contacts.
            return SaveCCO(dto, forCCOD: false);
        }


        /// <summary>
        /// When forCCOD is true, contact association is skipped on both the add and the update
        /// path.
        /// </summary>
        protected PJDCommitmentChangeOrderSaveDTO SaveCCO(PJDCommitmentChangeOrderSaveDTO dto, bool forCCOD = false)
        {
            // Validation runs before any mapping or database access.
            pjCommitmentChangeOrderBaseServiceValidator.ValidateSave(dto);

            // Example: CommitmentCOIndex 0 goes to AddCCO, while 57 goes to UpdateCCO.
            if (!IsDefault(dto.CommitmentCOIndex))
            {
                return UpdateCCO(dto, forCCOD);
            }
            else
            {
                return AddCCO(dto, forCCOD);
            }
        }

        protected PJDCommitmentChangeOrder GetCCOEntityByIndex(double ccoIndex)
        {
            var key = new PJDCommitmentChangeOrderKey { Commitment_CO_Index = ccoIndex };
            return pjdCommitmentChangeOrderRepository.Get(key);
        }

        /// <summary>
        /// A null or whitespace contactId still calls AssociateContacts, with an empty list. A
        /// non-empty value that is not a GUID throws a plain Exception; for example, "abc" throws
        /// here.
        /// </summary>
        protected void AssociateContact(double index, PJDocumentContactUsage contactUsage, string contactId, double pjJobIndex)
        {
            var contactIds = new List<Guid>();
            if (!string.IsNullOrWhiteSpace(contactId))
            {
                Guid contactIndex;
                if (!Guid.TryParse(contactId, out contactIndex))
                {
                    throw new Exception("Invalid contact Index");
                }
                contactIds.Add(contactIndex);
            }
            AssociateContacts(index, contactUsage, contactIds, pjJobIndex);
        }



        /// <summary>
        /// Add CCO.  All saving for CCO occurs in this method
        /// </summary>
        private PJDCommitmentChangeOrderSaveDTO AddCCO(PJDCommitmentChangeOrderSaveDTO dto, bool forCCOD = false)
        {
            //Map the DTO data to the entity so it is set for both Pending and Approved CCO.
            PJDCommitmentChangeOrder entity = pjCommitmentChangeOrderMapper.MapSaveDtoToEntity(dto);
            // The time is taken before HandleStatusChange, so the revised commitment date and time
            // come from one instant.
            sharedDateTimeStamp = DateTime.Now;

            // With no database row to compare against, the entity always counts as revised, so
            // amounts and statuses are always computed on add.
            entity = HandleStatusChange(entity);
            // The number and sort key are set before the index is drawn, and before anything is
            // written.
            entity = SetCCONumberAndSortField(entity);


            //if the index has not been set (by CCO Detail Save), get it from the key factory.
            if (entity.Commitment_CO_Index.Equals(0))
            {
                // An index of 0 means no caller set one, so the next index is drawn from the "PJ
                // Document" key factory. This happens before the transaction opens.
                var keyFactoryEntity = new PJKeyFactoryKey { Name = "PJ Document" };
                var nextIndex = pjKeyFactoryRepository.IncrementIndex(keyFactoryEntity);
                entity.Commitment_CO_Index = nextIndex.LastIndex;

            }
            PJDCommitmentChangeOrderSaveDTO returnDTO = null;
            // Add, read-back and mapping run in one transaction. Contact association also runs
            // inside it, so a failure there stops the commit.
            ExecutePervasiveTransaction(() =>
            {
                pjdCommitmentChangeOrderRepository.Add(entity);
                var saveEntity = GetCCOEntityByIndex(entity.Commitment_CO_Index);
                returnDTO = pjCommitmentChangeOrderMapper.MapEntityToSaveDto(saveEntity);
                // The contact IDs come from the incoming DTO and replace whatever the mapper
                // produced, so SaveCCOContacts sees the caller's values.
                returnDTO.ToContactID = dto.ToContactID;
                returnDTO.FromContactID = dto.FromContactID;
                if (!forCCOD)
                {
                    // forNewCCOD true means only non-empty contact IDs are associated.
                    SaveCCOContacts(returnDTO, forNewCCOD: true);
                }
            });
            return returnDTO;
        }

        /// <summary>
        /// Update the CCO.  All saving for CCO occurs in this method.
        /// </summary>
        private PJDCommitmentChangeOrderSaveDTO UpdateCCO(PJDCommitmentChangeOrderSaveDTO dto, bool forCCOD = false)
        {
            //Map the DTO data to the entity so it is set for both Pending and Approved CCO.
            PJDCommitmentChangeOrder entity = pjCommitmentChangeOrderMapper.MapSaveDtoToEntity(dto);
            // The stored row is read before the transaction so its status fields can be compared
            // with the incoming ones.
            PJDCommitmentChangeOrder dbEntity = GetCCOEntityByIndex(entity.Commitment_CO_Index);
            sharedDateTimeStamp = DateTime.Now;

            entity = HandleStatusChange(entity, dbEntity);

            //Save the Entity Data to db
            PJDCommitmentChangeOrderSaveDTO returnDTO = null;
            ExecutePervasiveTransaction(() =>
            {
                pjdCommitmentChangeOrderRepository.Update(entity);
                //Get the CCO from the database so the timestamp gets updated.
                var saveEntity = GetCCOEntityByIndex(entity.Commitment_CO_Index);
                returnDTO = pjCommitmentChangeOrderMapper.MapEntityToSaveDto(saveEntity);
                returnDTO.ToContactID = dto.ToContactID;
                returnDTO.FromContactID = dto.FromContactID;
                if (!forCCOD)
                {
                    // forNewCCOD false means both usages are passed to AssociateContact even when
                    // an ID is empty; an empty ID is passed on as an empty list.
                    SaveCCOContacts(returnDTO, forNewCCOD: false);
                }
            });
            return returnDTO;
        }

        private PJDCommitmentChangeOrder HandleStatusChange(PJDCommitmentChangeOrder entity)
        {
            return HandleStatusChange(entity, null);
        }

        /// <summary>
        /// Manage all of the status changes for the CCO.  DbEntity can be null.
        /// </summary>
        private PJDCommitmentChangeOrder HandleStatusChange(PJDCommitmentChangeOrder entity, PJDCommitmentChangeOrder dbEntity = null)
        {
            // isCCOStatusRevised means amounts and statuses must be recomputed.
            // wasCCOStatusRevised means an existing row differed, so dbEntity is non-null and safe
            // to read.
            var isCCOStatusRevised = false;
            var wasCCOStatusRevised = false;

            //If there is not an existing entity, or they aren't the same
            if (dbEntity == null)
            {
                isCCOStatusRevised = true;
            }
            else if (entity.Status != dbEntity.Status ||
                     entity.Release_to_Accounting != dbEntity.Release_to_Accounting ||
                     entity.Revise_Commitment != dbEntity.Revise_Commitment)
            {
                // A change in Status, Release_to_Accounting or Revise_Commitment triggers
                // recomputation. Otherwise the entity is returned exactly as mapped.
                isCCOStatusRevised = true;
                wasCCOStatusRevised = true;
            }



            if (isCCOStatusRevised)
            {
                // The total is copied into the amount field that matches the new status.
                var cmTotal = entity.Total;

                //Set the amounts accordingly
                switch (entity.Status)
                {
                    case (short)PJCCOStatus.Open:
                        entity.Not_Issued_Amount = cmTotal;
                        // Open puts the whole total in Not_Issued_Amount and zeroes the other two
                        // amounts.
                        entity.Pending_Amount = 0;
                        entity.Approved_Amount = 0;
                        break;

                    case (short)PJCCOStatus.Pending:
                        // Pending leaves Not_Issued_Amount as mapped.
                        entity.Pending_Amount = cmTotal;
                        entity.Approved_Amount = 0;
                        break;

                    case (short)PJCCOStatus.Approved:
                        if (entity.Revise_Commitment)
                        {
                            // Approved with Revise_Commitment sets only Approved_Amount and leaves
                            // the pending and not-issued amounts as mapped.
                            entity.Approved_Amount = cmTotal;
                        }
                        else
                        {
                            //populate pending or open
                            if (wasCCOStatusRevised)
                            {
                                // Approved without revising the commitment puts the total back in
                                // the field for the stored status. Example: stored status Pending
                                // with a total of 500 gives Pending_Amount 500. For stored Open or
                                // Pending, Approved_Amount is left as mapped.
                                switch (dbEntity.Status)
                                {
                                    case (short)PJCCOStatus.Open:
                                        entity.Not_Issued_Amount = cmTotal;
                                        break;
                                    case (short)PJCCOStatus.Pending:
                                        entity.Pending_Amount = cmTotal;
                                        break;
                                    case (short)PJCCOStatus.Approved:
                                        // The stored status was already Approved. If the row had a
                                        // pending amount, the total goes to Pending_Amount.
                                        // Otherwise a stored Not_Issued_Amount of 0 stays 0, and
                                        // any other value becomes the total; for example, 200
                                        // stored with a total of 500 gives 500.
                                        if (dbEntity.Pending_Amount != 0)
                                        {
                                            entity.Pending_Amount = cmTotal;
                                        }
                                        else
                                        {
                                            entity.Not_Issued_Amount = dbEntity.Not_Issued_Amount == 0 ? dbEntity.Not_Issued_Amount : cmTotal;
                                        }
                                        entity.Approved_Amount = 0;
                                        break;
                                }
                            }
                            else
                            {
                                // Reached only on add, because an unchanged existing row never
                                // enters recomputation. A new Approved CCO that does not revise
                                // the commitment gets Approved_Amount 0.
                                entity.Approved_Amount = 0;
                            }
                        }
                        break;

                    // Void and Reject set the amounts the same way as Open.
                    case (short)PJCCOStatus.Void:
                    case (short)PJCCOStatus.Reject:
                        entity.Not_Issued_Amount = cmTotal;
                        entity.Pending_Amount = 0;
                        entity.Approved_Amount = 0;
                        break;
                }

                //Set the Previous Actual Status
                if (wasCCOStatusRevised && dbEntity.Actual_Status != (short)PJDocumentActualStatus.Approved &&
                    entity.Status == (short)PJCCOStatus.Approved)
                {
                    // When moving into Approved from a stored actual status other than Approved,
                    // that stored actual status is recorded.
                    entity.Prev_Approved_Status = dbEntity.Actual_Status;
                }


                //Set the Actual Status
                switch (entity.Status)
                {
                    case (short)PJCCOStatus.Approved:
                        entity.Actual_Status = (short)PJDocumentActualStatus.Approved;

                        if (wasCCOStatusRevised && !entity.Revise_Commitment)
                        {
                            // Without a commitment revision, a stored Pending stays as the
                            // previous status and a stored Approved keeps what was already set.
                            // Any other stored actual status forces Prev_Approved_Status to Open,
                            // replacing the value set above.
                            switch (dbEntity.Actual_Status)
                            {
                                case (short)PJDocumentActualStatus.Approved:
                                    break;
                                case (short)PJDocumentActualStatus.Pending:
                                    entity.Prev_Approved_Status = dbEntity.Actual_Status;
                                    break;
                                default:
                                    entity.Prev_Approved_Status = (short)PJDocumentActualStatus.Open;
                                    break;
                            }
                        }
                        break;

                    case (short)PJCCOStatus.Pending:
                        entity.Actual_Status = (short)PJDocumentActualStatus.Pending;
                        break;

                    default:
                        // Covers Open, Void, Reject and any status not listed here.
                        entity.Actual_Status = (short)PJDocumentActualStatus.Open;
                        break;
                }

                if (entity.Revise_Commitment)
                {
                    // Both the date and the time fields get the same stamp. When the commitment is
                    // not revised, both are cleared, but only when recomputation runs.
                    entity.Revised_Commitment_Date = sharedDateTimeStamp;
                    entity.Revised_Commitment_Time = sharedDateTimeStamp;
                }
                else
                {
                    entity.Revised_Commitment_Date = null;
                    entity.Revised_Commitment_Time = null;
                }
            }

            return entity;
        }

        /// <summary>
        /// Ensure the Number is set and sorted correctly.
        /// </summary>
        private PJDCommitmentChangeOrder SetCCONumberAndSortField(PJDCommitmentChangeOrder entity)
        {
            var ccoId = "";
            if (string.IsNullOrWhiteSpace(entity.Number))
            {
                // A blank number takes the highest CCO number for the entity's Commitment_Index
                // plus one. Example: a last number of 7 gives "8".
                var parentNumber = pjdCommitmentChangeOrderRepository.GetLastCCONumberByCommitmentCOIndex(entity.Commitment_Index);

                parentNumber++;
                ccoId = parentNumber.ToString();
            }
            else
            {
                ccoId = entity.Number;
            }

            entity.Number = ccoId;
            // The sort key is always recomputed, including for numbers the caller supplied.
            entity.Number_Sort_Key = pjSectionedNumberService.SortKey(ccoId);

            return entity;
        }

        private void SaveCCOContacts(PJDCommitmentChangeOrderSaveDTO dto, bool forNewCCOD)
        {
            // Example: for a new CCO, an empty ToContactID skips the call. On update, the call is
            // made with the empty ID, which passes an empty list on.
            if (!forNewCCOD || !string.IsNullOrEmpty(dto.ToContactID))
            {
                AssociateContact(dto.CommitmentCOIndex, PJDocumentContactUsage.Secondary,
                    dto.ToContactID, (double)dto.JobIndex);
            }

            if (!forNewCCOD || !string.IsNullOrEmpty(dto.FromContactID))
            {
                AssociateContact(dto.CommitmentCOIndex, PJDocumentContactUsage.Primary,
                    dto.FromContactID, (double)dto.JobIndex);
            }

        }

        /// <summary>
        /// Passes straight through to the document contact service with the same index, usage, IDs
        /// and job index.
        /// </summary>
        private void AssociateContacts(double index, PJDocumentContactUsage contactUsage, IReadOnlyCollection<Guid> contactIds, double pjJobIndex)
        {
            pjDocumentContactService.AssociateContacts(index, contactUsage, contactIds, pjJobIndex);
        }
    }
}
