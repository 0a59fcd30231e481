/*
 * Saves commitment change order detail lines and keeps the related records in step: commitment
 * items, change request details, the parent order's total and the line's contact. Save sends a
 * line whose detail index is already assigned to the update path, and any other line to the add
 * path. Both paths run inside ExecutePervasiveTransaction. The update path first undoes any item
 * or change request link the line has moved away from. Both paths then try to auto-assign a single
 * matching commitment item, create or link an item, link the change request detail, recompute the
 * order total and store the contact. The bulk methods build save DTOs from commitment items or
 * change request details and pass them one at a time through Save.
 */
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ
{
    public partial class PJDCommitmentChangeOrderDetailService : PJDCommitmentChangeOrderBase, IPJDCommitmentChangeOrderDetailService
    {
        /// <summary>
        /// Name of the key factory row whose counter supplies new detail indexes in
        /// AddPJDCommitmentChangeOrderDetail.
        /// </summary>
        private const string CCODKeyFactoryName = "PJ Document";
        /// <summary>
        /// Pricing method and commitment type codes that PopulateCCODFromChangeRequest compares
        /// against to choose which change request detail columns fill the line.
        /// </summary>
        private const short ProductionPricingMethod = 2;
        private const short BuildFromCommitmentPricingMethod = 1;
        private const short SubcontractCommitmentType = 1;
        private const short MaterialCommitmentType = 2;

        private readonly IPJDCommitmentChangeOrderDetailMapper pjdCommitmentChangeOrderDetailMapper;
        private readonly IPJDCommitmentChangeOrderDetailRepository pjdCommitmentChangeOrderDetailRepository;
        private readonly IPJDCommitmentChangeOrderDetailServiceValidator pjdCommitmentChangeOrderDetailServiceValidator;
        private readonly IJCMCommitmentItemService jcmCommitmentItemService;
        private readonly IPJDCommitmentChangeOrderRepository pjdCommitmentChangeOrderRepository;
        private readonly IPJChangeRequestDetailRepository pjdChangeRequestDetailRepository;
        private readonly IPJChangeRequestRepository pjdChangeRequestRepository;
        private readonly IPJJobRepository pjJobRepository;
        private readonly IPJDCommitmentChangeOrderMapper pjdCommitmentChangeOrderMapper;
        private readonly IPJMasterSettingsRepository pjMasterSettingsRepository;
        private readonly IJCMCommitmentRepository jcmCommitmentRepository;
        private readonly IAPApplicationSettingsSQLService apApplicationSettingsService;
        private readonly ITXMMasterTaxGroupGeneralRepository _txmMasterTaxGroupGeneralRepository;

        /// <summary>
        /// Checks each dependency it stores for null before assigning it. The base class receives
        /// the change order repository, mapper, transaction factory, key factory repository, base
        /// validator and contact service.
        /// </summary>
        public PJDCommitmentChangeOrderDetailService(IPJDCommitmentChangeOrderDetailMapper pjdCommitmentChangeOrderDetailMapper,
                                              IPJDCommitmentChangeOrderDetailRepository pjdCommitmentChangeOrderDetailRepository,
                                              IPJDCommitmentChangeOrderDetailServiceValidator pjdCommitmentChangeOrderDetailServiceValidator,
                                              IJCMCommitmentItemService jcmCommitmentItemService,
                                              IPJDCommitmentChangeOrderRepository pjdCommitmentChangeOrderRepository,
                                              IPJChangeRequestDetailRepository pjdChangeRequestDetailRepository,
                                              IPJJobRepository pjJobRepository,
                                              IPJDCommitmentChangeOrderMapper pjdCommitmentChangeOrderMapper,
                                              IPJKeyFactoryRepository pjKeyFactoryRepository,
                                              IPervasiveTransactionFactory pervasiveTransactionFactory,
                                              IPJDCommitmentChangeOrderBaseServiceValidator pjCommitmentChangeOrderBaseServiceValidator,
                                              IAPApplicationSettingsSQLService apApplicationSettingsService,
                                              IPJChangeRequestRepository pjdChangeRequestRepository,
                                              IPJMasterSettingsRepository pjMasterSettingsRepository,
                                              IJCMCommitmentRepository jcmCommitmentRepository,
                                              IPJDocumentContactService pjDocumentContactService,
                                              ITXMMasterTaxGroupGeneralRepository txmMasterTaxGroupGeneralRepository)
            : base(pjdCommitmentChangeOrderRepository, pjdCommitmentChangeOrderMapper, pervasiveTransactionFactory, pjKeyFactoryRepository, pjCommitmentChangeOrderBaseServiceValidator, pjDocumentContactService)
        {
            ValidateParameter.IsNotNull(pjdCommitmentChangeOrderDetailMapper, nameof(pjdCommitmentChangeOrderDetailMapper));
            ValidateParameter.IsNotNull(pjdCommitmentChangeOrderDetailRepository, nameof(pjdCommitmentChangeOrderDetailRepository));
            ValidateParameter.IsNotNull(pjdCommitmentChangeOrderDetailServiceValidator, nameof(pjdCommitmentChangeOrderDetailServiceValidator));
            ValidateParameter.IsNotNull(jcmCommitmentItemService, nameof(jcmCommitmentItemService));
            ValidateParameter.IsNotNull(pjdCommitmentChangeOrderRepository, nameof(pjdCommitmentChangeOrderRepository));
            ValidateParameter.IsNotNull(pjdChangeRequestDetailRepository, nameof(pjdChangeRequestDetailRepository));
            ValidateParameter.IsNotNull(pjJobRepository, nameof(pjJobRepository));
            ValidateParameter.IsNotNull(pjdCommitmentChangeOrderMapper, nameof(pjdCommitmentChangeOrderMapper));
            ValidateParameter.IsNotNull(pjKeyFactoryRepository, nameof(pjKeyFactoryRepository));
            ValidateParameter.IsNotNull(pervasiveTransactionFactory, nameof(pervasiveTransactionFactory));
            ValidateParameter.IsNotNull(apApplicationSettingsService, nameof(apApplicationSettingsService));
            ValidateParameter.IsNotNull(pjdChangeRequestRepository, nameof(pjdChangeRequestRepository));
            ValidateParameter.IsNotNull(pjMasterSettingsRepository, nameof(pjMasterSettingsRepository));
            ValidateParameter.IsNotNull(jcmCommitmentRepository, nameof(jcmCommitmentRepository));
            ValidateParameter.IsNotNull(txmMasterTaxGroupGeneralRepository, nameof(txmMasterTaxGroupGeneralRepository));

            this.pjdCommitmentChangeOrderDetailMapper = pjdCommitmentChangeOrderDetailMapper;
            this.pjdCommitmentChangeOrderDetailRepository = pjdCommitmentChangeOrderDetailRepository;
            this.pjdCommitmentChangeOrderDetailServiceValidator = pjdCommitmentChangeOrderDetailServiceValidator;
            this.jcmCommitmentItemService = jcmCommitmentItemService;
            this.pjdCommitmentChangeOrderRepository = pjdCommitmentChangeOrderRepository;
            this.pjdChangeRequestDetailRepository = pjdChangeRequestDetailRepository;
            this.pjJobRepository = pjJobRepository;
            this.pjdCommitmentChangeOrderMapper = pjdCommitmentChangeOrderMapper;
            this.pjKeyFactoryRepository = pjKeyFactoryRepository;
            _pervasiveTransactionFactory = pervasiveTransactionFactory;
            this.apApplicationSettingsService = apApplicationSettingsService;
            this.pjdChangeRequestRepository = pjdChangeRequestRepository;
            this.pjMasterSettingsRepository = pjMasterSettingsRepository;
            this.jcmCommitmentRepository = jcmCommitmentRepository;
            _txmMasterTaxGroupGeneralRepository = txmMasterTaxGroupGeneralRepository;
        }

        /// <summary>
        /// Validates the DTO, then dispatches on the detail index. An index still at its default
        /// means a new line, which gets an index allocated in the add path; any other value updates
        /// that existing line. Either path returns the mapped saved line, or null when the mapper
        /// yields no entity.
        /// </summary>
        public PJDCommitmentChangeOrderDetailSaveDTO Save(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
        {
            if (pjdCCODSaveDTO == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }

            pjdCommitmentChangeOrderDetailServiceValidator.ValidateSave(pjdCCODSaveDTO);

            if (!IsDefault(pjdCCODSaveDTO.CommitmentCODetailIndex))
            {
                return UpdatePJDCommitmentChangeOrderDetail(pjdCCODSaveDTO);
            }
            else
            {
                return AddPJDCommitmentChangeOrderDetail(pjdCCODSaveDTO);
            }
        }

        /// <summary>
        /// Creates one detail line per commitment item index, copying the item's keys, description,
        /// units, unit cost and tax group. Indexes that match no item are skipped. Each line goes
        /// through Save with its own transaction, so a failure partway through leaves the earlier
        /// lines saved.
        /// </summary>
        public IList<PJDCommitmentChangeOrderDetailSaveDTO> CreateCCODsFromCommitmentItem(PJDCommitmentChangeOrderDetailCreateFromCommitmentItemSaveDTO saveDTO)
        {
            pjdCommitmentChangeOrderDetailServiceValidator.ValidateCreateCCODsFromCommitmentItem(saveDTO);

            var dtos = new List<PJDCommitmentChangeOrderDetailSaveDTO>();

            foreach (var ciIndex in saveDTO.CommitmentItemIndexes)
            {
                var commitmentItem = jcmCommitmentItemService.GetByCommitmentItemDocIndex(ciIndex);
                if (commitmentItem != null)
                {
                    var pjJob = pjJobRepository.GetPJJob(commitmentItem.Job);
                    // A commitment item whose job has no project job record stops the whole loop
                    // with an exception.
                    if (pjJob == null)
                    {
                        throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
                    }

                    // With both the item index and the item number set, the add path links to this
                    // existing item instead of creating a new one.
                    var dto = new PJDCommitmentChangeOrderDetailSaveDTO()
                    {
                        CommitmentCOIndex = saveDTO.CommitmentCoIndex,
                        CommitmentItemIndex = ciIndex,
                        CommitmentItem = commitmentItem.ItemNumber,
                        Commitment = commitmentItem.Commitment,
                        Description = commitmentItem.Description,
                        Units = commitmentItem.Units,
                        UnitCost = commitmentItem.UnitCost,
                        UnitDescription = commitmentItem.UnitDescription,
                        TaxGroup = commitmentItem.TaxGroup,
                        JobIndex = pjJob.JobIndex,
                        Job = commitmentItem.Job,
                        Extra = commitmentItem.Extra,
                        CostCode = commitmentItem.CostCode,
                        Category = commitmentItem.Category,
                    };
                    dtos.Add(Save(dto));
                }
            }

            return dtos;
        }

        /// <summary>
        /// Builds and saves one line per change request detail index. It counts the lines saved and
        /// sums their pre-tax amounts when AP taxes are on, or their amounts otherwise. Failures
        /// are collected rather than thrown: each exception's message is joined with newlines into
        /// Errors, which is an empty string when every line succeeds.
        /// </summary>
        public PJDCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO CreateCCODsFromCRDetails(PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO requestDTO)
        {
            pjdCommitmentChangeOrderDetailServiceValidator.ValidateSaveFromCRDetails(requestDTO);
            var createdRecordCount = 0;
            var createdRecordTotal = 0d;
            var errors = new List<string>();
            APTaxUsage aPSetting = apApplicationSettingsService.GetSettings();
            bool isUsingTax = aPSetting != null && aPSetting.UsingTaxes;
            if (requestDTO?.CRDIndexes != null && requestDTO.CRDIndexes.Any())
            {
                foreach (var index in requestDTO.CRDIndexes)
                {
                    var cRDetail = pjdChangeRequestDetailRepository.Get(new PJChangeRequestDetailKey { Change_Request_Detail_Index = index });
                    // An index with no change request detail is skipped without recording an
                    // error.
                    if (cRDetail != null)
                    {
                        // When the change request or the commitment is missing, this returns null,
                        // and Save then throws ArgumentNullException; that failure is reported
                        // through errors.
                        var dto = PopulateCCODFromChangeRequest(requestDTO, cRDetail, isUsingTax);
                        try
                        {
                            dto = Save(dto);
                            if (dto != null)
                            {
                                createdRecordCount++;
                                // Example: with taxes on, two lines with pre-tax amounts of 100
                                // and 250 give a count of 2 and a total of 350.
                                createdRecordTotal += isUsingTax ? dto.PreTaxAmount : dto.Amount;
                            }
                        }
                        catch (Exception ex)
                        {
                            errors.Add(ex.Message);
                        }
                    }
                }
            }
            return new PJDCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO
            {
                SavedCCODCount = createdRecordCount,
                Total = createdRecordTotal,
                Errors = string.Join("\n", errors)
            };
        }

        /// <summary>
        /// Returns a new associator for the action, or null for an action with no factory entry.
        /// </summary>
        private static IJCMCommitmentItemAssociator GetJCMCommitmentItemAssociator(JCMCommitmentItemAction action)
        {
            if (!AssociatorFactories.TryGetValue(action, out Func<IJCMCommitmentItemAssociator> createAssociator))
            {
                return null;
            }

            return createAssociator();
        }

        /// <summary>
        /// Allocates a detail index from the key factory counter and inserts the line. Within the
        /// same transaction it then attaches a commitment item, links the change request detail,
        /// refreshes the order total and stores the contact. It returns null without touching the
        /// store when the mapper yields no entity.
        /// </summary>
        private PJDCommitmentChangeOrderDetailSaveDTO AddPJDCommitmentChangeOrderDetail(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
        {
            var pjdCCOD = pjdCommitmentChangeOrderDetailMapper.Map(pjdCCODSaveDTO);
            bool updatedCCODFromMatchingCommitmentItem = false;

            if (pjdCCOD == null)
                return null;

            PJDCommitmentChangeOrderDetailSaveDTO returnDTO = null;
            ExecutePervasiveTransaction(() =>
            {
                var pjKeyFactoryKey = new PJKeyFactoryKey { Name = CCODKeyFactoryName };
                // Incrementing the counter before the insert gives the line its index, which the
                // item and change request links below rely on.
                var pjKeyFactory = pjKeyFactoryRepository.IncrementIndex(pjKeyFactoryKey);
                pjdCCOD.Commitment_CO_Detail_Index = pjKeyFactory.LastIndex;
                // The result of AddWithReturn replaces the mapped entity, so the later steps work
                // on the stored row.
                pjdCCOD = pjdCommitmentChangeOrderDetailRepository.AddWithReturn(pjdCCOD);

                // Update CCOD with details from the Commitment Item if available
                if (IsDefault(pjdCCOD.Commitment_Item_Index))
                {
                    // Runs only when no item index was supplied. A single matching item fills in
                    // the item keys, which then sends the branch below to Link.
                    updatedCCODFromMatchingCommitmentItem = UpdateCCODFromCommitmentItemInfoIfAvailable(pjdCCOD, pjdCCOD.Commitment, pjdCCOD.Job, pjdCCOD.Extra, pjdCCOD.Cost_Code, pjdCCOD.Category);
                }

                // Extend existing line 
                if (IsDefault(pjdCCOD.Commitment_Item) &&
                    IsDefault(pjdCCOD.Commitment_Item_Index) &&
                    !string.IsNullOrEmpty(pjdCCOD.Description) &&
                    !string.IsNullOrEmpty(pjdCCOD.Commitment))
                {
                    // New creates an item and writes its index, number and commitment onto the
                    // line; the Update that follows stores them.
                    AssociateJCMCommitmentItem(pjdCCOD, JCMCommitmentItemAction.New);
                    pjdCommitmentChangeOrderDetailRepository.Update(pjdCCOD);
                }
                // Link already existing Commitment Item 
                else if (!IsDefault(pjdCCOD.Commitment_Item) && !IsDefault(pjdCCOD.Commitment_Item_Index))
                {
                    AssociateJCMCommitmentItem(pjdCCOD, JCMCommitmentItemAction.Link);
                }

                if (!IsDefault(pjdCCOD.Change_Request_Detail_Index))
                {
                    AssociatePJDChangeRequestDetail(pjdCCOD, true);
                }

                // The total is recomputed only when the line carries a nonzero amount, because a
                // new zero-amount line leaves the sum unchanged.
                if (!IsDefault(pjdCCOD.Amount))
                {
                    UpdateCCOTotal(pjdCCOD.Commitment_CO_Index);
                }

                returnDTO = pjdCommitmentChangeOrderDetailMapper.Map(pjdCCOD);
                returnDTO.UsedMatchingCommitmentItem = updatedCCODFromMatchingCommitmentItem;
                // The contact ID is not carried on the mapped entity, so it is copied from the
                // request before SaveCCODContact runs.
                returnDTO.CCODMContactID = pjdCCODSaveDTO.CCODMContactID;

                SaveCCODContact(returnDTO, true);
            });

            return returnDTO;
        }

        /// <summary>
        /// Writes the changed line first, then compares it with the earlier row to decide which
        /// associations to undo and redo. When no earlier row exists, only the write happens. The
        /// row is read again at the end, so the returned DTO shows what was stored, including item
        /// keys written by the New branch.
        /// </summary>
        private PJDCommitmentChangeOrderDetailSaveDTO UpdatePJDCommitmentChangeOrderDetail(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO)
        {
            var pjdCCOD = pjdCommitmentChangeOrderDetailMapper.Map(pjdCCODSaveDTO);
            bool updatedCCODFromMatchingCommitmentItem = false;

            if (pjdCCOD == null)
                return null;

            PJDCommitmentChangeOrderDetailSaveDTO returnDTO = null;
            ExecutePervasiveTransaction(() =>
            {
                // The earlier row is read before the write so that its item, change request detail
                // and amount can be compared with the new ones.
                var pjdCCODOrig = pjdCommitmentChangeOrderDetailRepository.Get(pjdCCOD.PrimaryKey);

                pjdCommitmentChangeOrderDetailRepository.Update(pjdCCOD);

                // Update Job Cost next if original CCOD was found
                if (pjdCCODOrig != null)
                {
                    // Handle link or unlink of commitment item if link or unlink
                    if (!object.Equals(pjdCCODOrig.Commitment_Item_Index, pjdCCOD.Commitment_Item_Index)
                        || !object.Equals(pjdCCODOrig.Commitment_Item, pjdCCOD.Commitment_Item))
                    {
                        // A change in either the item index or the item number unlinks the item
                        // the earlier row pointed to, if it had one, before any new link is made.
                        if (!IsDefault(pjdCCODOrig.Commitment_Item_Index))
                        {
                            AssociateJCMCommitmentItem(pjdCCODOrig, JCMCommitmentItemAction.Unlink);
                        }
                    }

                    // Update CCOD with details from the Commitment Item if available
                    if (IsDefault(pjdCCOD.Commitment_Item_Index))
                    {
                        updatedCCODFromMatchingCommitmentItem = UpdateCCODFromCommitmentItemInfoIfAvailable(pjdCCOD, pjdCCOD.Commitment, pjdCCOD.Job, pjdCCOD.Extra, pjdCCOD.Cost_Code, pjdCCOD.Category);
                    }

                    // Extend existing line 
                    if (IsDefault(pjdCCOD.Commitment_Item) &&
                        IsDefault(pjdCCOD.Commitment_Item_Index) &&
                        !string.IsNullOrEmpty(pjdCCOD.Description) &&
                        !string.IsNullOrEmpty(pjdCCOD.Commitment))
                    {
                        AssociateJCMCommitmentItem(pjdCCOD, JCMCommitmentItemAction.New);
                        pjdCommitmentChangeOrderDetailRepository.Update(pjdCCOD);
                    }
                    // Link already existing Commitment Item 
                    else if (!IsDefault(pjdCCOD.Commitment_Item) && !IsDefault(pjdCCOD.Commitment_Item_Index))
                    {
                        // Link runs on every update while the line keeps an item. Because Link
                        // assigns the amounts rather than adding them, the item follows the line's
                        // current values.
                        AssociateJCMCommitmentItem(pjdCCOD, JCMCommitmentItemAction.Link);
                    }

                    // The same pattern applies to change request details: the old detail's
                    // back-references are cleared when the link moved, and then the current detail
                    // is relinked, which changes nothing when the link did not move.
                    if (!object.Equals(pjdCCODOrig.Change_Request_Detail_Index, pjdCCOD.Change_Request_Detail_Index))
                    {
                        if (!IsDefault(pjdCCODOrig.Change_Request_Detail_Index))
                        {
                            AssociatePJDChangeRequestDetail(pjdCCODOrig, false);
                        }
                    }

                    if (!IsDefault(pjdCCOD.Change_Request_Detail_Index))
                    {
                        AssociatePJDChangeRequestDetail(pjdCCOD, true);
                    }

                    // Handle total update if amount changed
                    if (!object.Equals(pjdCCODOrig.Amount, pjdCCOD.Amount))
                    {
                        if (!IsDefault(pjdCCOD.Amount) || !IsDefault(pjdCCODOrig.Amount))
                        {
                            UpdateCCOTotal(pjdCCOD.Commitment_CO_Index);
                        }
                    }
                }

                pjdCCOD = pjdCommitmentChangeOrderDetailRepository.Get(pjdCCOD.PrimaryKey);

                returnDTO = pjdCommitmentChangeOrderDetailMapper.Map(pjdCCOD);
                returnDTO.UsedMatchingCommitmentItem = updatedCCODFromMatchingCommitmentItem;
                returnDTO.CCODMContactID = pjdCCODSaveDTO.CCODMContactID;

                SaveCCODContact(returnDTO, false);
            });

            return returnDTO;
        }

        /// <summary>
        /// Sets or clears the change order and detail indexes stored on the change request detail
        /// the line points to; unlinking writes zeros. A missing change request detail is ignored.
        /// </summary>
        private void AssociatePJDChangeRequestDetail(PJDCommitmentChangeOrderDetail entity, bool link)
        {
            var pjdCRD = pjdChangeRequestDetailRepository.Get(new PJChangeRequestDetailKey { Change_Request_Detail_Index = entity.Change_Request_Detail_Index });
            if (pjdCRD != null)
            {
                if (link)
                {
                    pjdCRD.Commitment_CO_Index = entity.Commitment_CO_Index;
                    pjdCRD.Commitment_CO_Detail_Index = entity.Commitment_CO_Detail_Index;
                }
                else
                {
                    pjdCRD.Commitment_CO_Index = 0;
                    pjdCRD.Commitment_CO_Detail_Index = 0;
                }

                pjdChangeRequestDetailRepository.Update(pjdCRD);
            }
        }

        /// <summary>
        /// Recomputes the order total as the sum of Amount over all of its detail lines and saves
        /// it through SaveCCO; for example, lines of 100 and 250.5 give a total of 350.5. When the
        /// order or its lines cannot be found, the total is left as it was.
        /// </summary>
        private void UpdateCCOTotal(double ccoIndex)
        {
            var pjCCODs = pjdCommitmentChangeOrderDetailRepository.GetByCommitmentCOIndex(ccoIndex);
            var pjCCO = pjdCommitmentChangeOrderRepository.Get(new PJDCommitmentChangeOrderKey
            {
                Commitment_CO_Index = ccoIndex
            });

            if (pjCCODs != null && pjCCODs.Any() && pjCCO != null)
            {
                pjCCO.Total = pjCCODs.Sum(ccod => ccod.Amount);

                var pjdCCODSaveDTO = pjdCommitmentChangeOrderMapper.MapEntityToSaveDto(pjCCO);
                SaveCCO(pjdCCODSaveDTO, true);
            }
        }

        /// <summary>
        /// Loads the parent order and the stored copy of the line, then runs the action's
        /// associator. entity is the object that receives the saved item's keys, and it can differ
        /// from the stored copy, as with the earlier row during an unlink.
        /// </summary>
        private void AssociateJCMCommitmentItem(PJDCommitmentChangeOrderDetail entity, JCMCommitmentItemAction action)
        {
            var ccoKey = new PJDCommitmentChangeOrderKey
            {
                Commitment_CO_Index = entity.Commitment_CO_Index
            };
            var pjdCCO = pjdCommitmentChangeOrderRepository.Get(ccoKey);

            var ccodKey = new PJDCommitmentChangeOrderDetailKey
            {
                Commitment_CO_Detail_Index = entity.Commitment_CO_Detail_Index
            };
            var pjdCCOD = pjdCommitmentChangeOrderDetailRepository.Get(ccodKey);

            var associator = GetJCMCommitmentItemAssociator(action);
            // A null associator means there is nothing to do for the action
            associator?.Associate(entity, pjdCCO, pjdCCOD, jcmCommitmentItemService);
        }

        /// <summary>
        /// When the auto-assign setting is on and exactly one commitment item matches the
        /// commitment, job, extra, cost code and category, copies that item's number, index and
        /// unit cost onto the line and reprices it, then returns true. Otherwise it returns false
        /// and leaves the line unchanged. Unit description is filled in only when the line has
        /// none.
        /// </summary>
        private bool UpdateCCODFromCommitmentItemInfoIfAvailable(PJDCommitmentChangeOrderDetail pjdCCOD, string commitment, string job, string extra, string costCode, string category)
        {
            var pJMasterSettings = pjMasterSettingsRepository.GetSettings();
            if (pJMasterSettings != null && pJMasterSettings.AutoAssignCommitmentItem)
            {
                var commitmentItems = jcmCommitmentItemService.GetCommitmentItems(commitment, job, extra, costCode, category);

                if (commitmentItems != null && commitmentItems.Count == 1)
                {
                    var commitmentItem = commitmentItems[0];
                    pjdCCOD.Commitment_Item = commitmentItem.ItemNumber;
                    pjdCCOD.Commitment_Item_Index = commitmentItem.CIDocIndex;
                    pjdCCOD.Unit_Cost = commitmentItem.UnitCost;
                    if (string.IsNullOrEmpty(pjdCCOD.Unit_Description))
                    {
                        pjdCCOD.Unit_Description = commitmentItem.UnitDescription;
                    }

                    // Calculate the amounts in the CCOD
                    var isUsingTax = apApplicationSettingsService.GetSettings()?.UsingTaxes ?? false;
                    if (isUsingTax)
                    {
                        pjdCCOD.Tax_Group = commitmentItem.TaxGroup;
                    }
                    // With zero units the amounts are left alone, though the method still reports
                    // a match.
                    if (!IsDefault(pjdCCOD.Units))
                    {
                        if (isUsingTax)
                        {
                            // A pre-tax amount entered by the user is kept; otherwise it becomes
                            // units times the item's unit cost.
                            if (!pjdCCOD.User_Pre_Tax_Amount)
                            {
                                pjdCCOD.Pre_Tax_Amount = pjdCCOD.Units * commitmentItem.UnitCost;
                            }

                            var txmMasterTaxGroupGeneralKey = new TXMMasterTaxGroupGeneralKey
                            {
                                Tax_Group = commitmentItem.TaxGroup
                            };

                            // The tax percent comes from the tax group's total percent and is 0
                            // when the group is missing. Example: 10 units at 12.5 give 125
                            // pre-tax; an 8 percent group adds 10 in tax, for an amount of 135.
                            var taxPercent = (_txmMasterTaxGroupGeneralRepository.Get(txmMasterTaxGroupGeneralKey)?.Total_Group_Percent ?? 0) / 100;
                            pjdCCOD.Tax = pjdCCOD.Pre_Tax_Amount * taxPercent;
                            pjdCCOD.Amount = pjdCCOD.Pre_Tax_Amount + pjdCCOD.Tax;
                        }
                        else if (!pjdCCOD.User_Amount)
                        {
                            // Without taxes, an amount entered by the user is kept; otherwise the
                            // amount becomes units times unit cost.
                            pjdCCOD.Amount = pjdCCOD.Units * commitmentItem.UnitCost;
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// DTO counterpart that sets only the item keys. With auto-assign on, it takes the number
        /// and index of a single match, and zeroes both when there are no matches or several. With
        /// auto-assign off, the DTO is left untouched.
        /// </summary>
        private void UpdateCCODWithCommitmentKeysIfAvailable(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODDTO, string commitment, string job, string extra, string costCode, string category)
        {
            var pJMasterSettings = pjMasterSettingsRepository.GetSettings();
            if (pJMasterSettings != null && pJMasterSettings.AutoAssignCommitmentItem)
            {
                var commitmentItems = jcmCommitmentItemService.GetCommitmentItems(commitment, job, extra, costCode, category);

                if (commitmentItems != null && commitmentItems.Count == 1)
                {
                    var commitmentItem = commitmentItems[0];
                    pjdCCODDTO.CommitmentItem = commitmentItem.ItemNumber;
                    pjdCCODDTO.CommitmentItemIndex = commitmentItem.CIDocIndex;
                    return; 
                }

                pjdCCODDTO.CommitmentItem = 0;
                pjdCCODDTO.CommitmentItemIndex = 0;
            }
        }

        /// <summary>
        /// Builds a save DTO from a change request detail for the commitment named in the request,
        /// and returns null when either the change request or the commitment cannot be found.
        /// Units, unit cost, category and total come from different column groups depending on the
        /// pricing method and commitment type. Any other combination leaves them at their defaults,
        /// so the total is 0.
        /// </summary>
        private PJDCommitmentChangeOrderDetailSaveDTO PopulateCCODFromChangeRequest(PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO dto, PJChangeRequestDetail cRDetail, bool usingTaxes)
        {
            var cr = pjdChangeRequestRepository.Get(new PJChangeRequestKey
            {
                Change_Request_Index = cRDetail.Change_Request_Index
            });

            var commitment = jcmCommitmentRepository.Get(new JCMCommitmentKey
            {
                Commitment = dto.Commitment
            });
            if (cr == null || commitment == null)
            {
                return null;
            }

            var totalAmount = 0d;
            var dtoCCOD = new PJDCommitmentChangeOrderDetailSaveDTO();
            // Item keys are looked up first, using the commitment from the request and the change
            // request detail's job, extra, cost code and category.
            UpdateCCODWithCommitmentKeysIfAvailable(dtoCCOD, dto.Commitment, cRDetail.Job, cRDetail.Extra, cRDetail.Cost_Code, cRDetail.Category);
            dtoCCOD.CommitmentCOIndex = dto.CommitmentCOIndex;
            dtoCCOD.Commitment = dto.Commitment;
            dtoCCOD.Description = cRDetail.Description;
            dtoCCOD.UnitDescription = cRDetail.Production_Unit_Descript;
            dtoCCOD.JobIndex = cRDetail.Job_Index;
            dtoCCOD.Job = cRDetail.Job;
            dtoCCOD.Extra = cRDetail.Extra;
            dtoCCOD.CostCode = cRDetail.Cost_Code;
            dtoCCOD.ReferenceNo = cRDetail.Reference_Number;
            dtoCCOD.ChangeRequestDetailIndex = cRDetail.Change_Request_Detail_Index;
            dtoCCOD.ChangeRequestIndex = cRDetail.Change_Request_Index;
            dtoCCOD.ChangeOrderIndex = cr.Change_Order_Index;

            // For Production Pricing
            if (object.Equals(cr.Pricing_Method, ProductionPricingMethod))
            {
                dtoCCOD.Units = cRDetail.Quantity;
                // Unit cost falls back to unit price when no cost is recorded; the total is the
                // vendor price.
                dtoCCOD.UnitCost = IsDefault(cRDetail.Unit_Cost) ? cRDetail.Unit_Price : cRDetail.Unit_Cost;
                dtoCCOD.Category = cRDetail.Category;
                totalAmount = cRDetail.Vendor_Price;
            }
            // For Build from Commitment Subcontract
            else if (object.Equals(cr.Pricing_Method, BuildFromCommitmentPricingMethod) && object.Equals(commitment.Commitment_Type, SubcontractCommitmentType))
            {
                dtoCCOD.Units = cRDetail.Subcontract_Quantity;
                dtoCCOD.UnitCost = IsDefault(cRDetail.Subcontract_Cost_Per_Unit) ? cRDetail.Subcontract_PriceUnit : cRDetail.Subcontract_Cost_Per_Unit;
                dtoCCOD.Category = cRDetail.Subcontract_Category;
                // Cost is preferred over price when it is set: a subcontract cost of 0 and a price
                // of 480 give a total of 480.
                totalAmount = IsDefault(cRDetail.Subcontract_Cost) ? cRDetail.Subcontract_Price : cRDetail.Subcontract_Cost;
            }
            // For Build from Commitment Material
            else if (object.Equals(cr.Pricing_Method, BuildFromCommitmentPricingMethod) && object.Equals(commitment.Commitment_Type, MaterialCommitmentType))
            {
                dtoCCOD.Units = cRDetail.Material_Quantity;
                dtoCCOD.UnitCost = IsDefault(cRDetail.Material_Cost_Per_Unit) ? cRDetail.Material_Price_Per_Unit : cRDetail.Material_Cost_Per_Unit;
                dtoCCOD.Category = cRDetail.Material_Category;
                totalAmount = IsDefault(cRDetail.Material_Cost) ? cRDetail.Material_Price : cRDetail.Material_Cost;
            }

            // The total fills the pre-tax amount when taxes are on and the amount otherwise; the
            // other field is left unset.
            if (usingTaxes)
            {
                dtoCCOD.PreTaxAmount = totalAmount;
            }
            else
            {
                dtoCCOD.Amount = totalAmount;
            }

            return dtoCCOD;
        }

        /// <summary>
        /// An existing line always has its contact association updated, even when the contact ID is
        /// empty; a new line gets one only when a contact ID was given.
        /// </summary>
        private void SaveCCODContact(PJDCommitmentChangeOrderDetailSaveDTO dto, bool forNewCCOD)
        {
            if (!forNewCCOD || !string.IsNullOrEmpty(dto.CCODMContactID))
            {
                AssociateContact(dto.CommitmentCODetailIndex, PJDocumentContactUsage.CommitmentChangeOrderDetail, dto.CCODMContactID, dto.JobIndex);
            }
        }
    }
}
