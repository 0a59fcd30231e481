/*
 * Manages the add-on lines of a change request. CreateAddOnDataFromAddOnPrefills seeds a change
 * request with a subtotal line at sequence 1, then adds the prefill lines at sequences 2, 3 and so
 * on. SaveAddOnGridLine and DeleteAddOnGridLine follow the same steps. They validate, open a
 * transaction, change the add-on rows, reload the detail and add-on lines ordered by Sequence, and
 * have the grid line service recalculate totals. They then update the change request header and
 * commit. Every new Addon_Index comes from the "PJ Document" key factory counter.
 */
using Unity;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using Sage.Data.ELNETIA;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    ///     This class provides method for performing CRUD operations on PJDAddOn entity
    /// </summary>
    public class PJDAddOnService : IPJDAddOnService
    {
        private readonly IPJDAddOnRepository _pjdAddOnRepository;
        private readonly IJCMasterService _jcMasterService;
        /// <summary>
        /// Supplies Addon_Index values through the "PJ Document" counter. Each IncrementIndex call
        /// uses up one value.
        /// </summary>
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        /// <summary>
        /// Save and delete do all their writes inside one transaction from this factory.
        /// </summary>
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;
        private readonly IPJDAddOnServiceValidator _pjdAddonServiceValidator;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJChangeRequestDetailRepository _pjChangeRequestDetailRepository;
        private readonly IPJChangeRequestTotalRepository _pjChangeRequestTotalRepository;
        private readonly IPJDCRGridLineService _pjdCRGridLineService;

        /// <summary>
        /// Constructor to initialize PJDAddOnService
        /// </summary>
        /// <param name="container">Unity container</param>
        public PJDAddOnService(IUnityContainer container)
        {
            // All dependencies are resolved eagerly. A null container throws before any of them is
            // resolved.
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            _pjdAddOnRepository = container.Resolve<IPJDAddOnRepository>();
            _jcMasterService = container.Resolve<IJCMasterService>();
            _pjKeyFactoryRepository = container.Resolve<IPJKeyFactoryRepository>();
            _pervasiveTransactionFactory = container.Resolve<IPervasiveTransactionFactory>();
            _pjdAddonServiceValidator = container.Resolve<IPJDAddOnServiceValidator>();
            _pjChangeRequestRepository = container.Resolve<IPJChangeRequestRepository>();
            _pjChangeRequestDetailRepository = container.Resolve<IPJChangeRequestDetailRepository>();
            _pjChangeRequestTotalRepository = container.Resolve<IPJChangeRequestTotalRepository>();
            _pjdCRGridLineService = container.Resolve<IPJDCRGridLineService>();
        }

        /// <summary>
        /// Creates AddOnData from AddOnPrefills.
        /// </summary>
        /// <param name="addOnPrefillList">AddOn Prefill List</param>
        /// <param name="job">Job Id</param>
        /// <param name="jobIndex">Job Index</param>
        /// <param name="changeRequestIndex">Change Request Index</param>
        /// <param name="contract">Contract ID</param>
        /// <param name="contractItem">Contract Item ID</param>
        public void CreateAddOnDataFromAddOnPrefills(IList<PJDAddOn> addOnPrefillList,
            string job,
            double jobIndex,
            double changeRequestIndex,
            string contract,
            string contractItem)
        {
            // always create the initial subtotal addon
            _pjdAddOnRepository.Add(CreateInitialSubtotalAddOn(job, jobIndex, changeRequestIndex));

            // The subtotal line has already been added, so a null or empty prefill list still
            // leaves one add-on line for the change request.
            if (addOnPrefillList == null || addOnPrefillList.Count == 0)
            {
                return;
            }

            // This uses the same key name as GenerateAddOnIndex, so the subtotal and the prefill
            // lines draw from one counter.
            var keyFactory = new PJKeyFactoryKey { Name = "PJ Document" };
            // Starts at 2 because the initial subtotal holds sequence 1. For example, three
            // prefills get sequences 2, 3 and 4.
            double sequence = 2;

            foreach (var addOnPrefill in addOnPrefillList)
            {
                var keyFactoryEntity = _pjKeyFactoryRepository.IncrementIndex(keyFactory);
                // addOnData is the same object as the list item, so the caller's prefill entities
                // are changed and then added.
                var addOnData = addOnPrefill;
                addOnData.Addon_Index = keyFactoryEntity.LastIndex;
                addOnData.Sequence = sequence;
                addOnData.Change_Request_Index = changeRequestIndex;
                // Category is blanked when category usage is NotUsed. Extra is blanked when extras
                // tracking is off. Otherwise the prefill values are kept.
                addOnData.Category = _jcMasterService.CategoryUsage == JCCategoryUsage.NotUsed ? string.Empty : addOnData.Category;
                addOnData.Extra = !_jcMasterService.TrackingExtrasEnabled ? string.Empty : addOnData.Extra;
                // Subtotal-type lines get no contract or contract item. All other types take the
                // values passed in.
                addOnData.Contract = addOnData.Type == (short)PJDAddOn_Type.Subtotal ? string.Empty : contract;
                addOnData.Contract_Item = addOnData.Type == (short)PJDAddOn_Type.Subtotal ? string.Empty : contractItem;
                addOnData.Est_Last_Sent_Status = (short)PJDDocPrintStatus.NotPrinted;
                addOnData.SOV_Last_Sent_Status = (short)PJDDocPrintStatus.NotPrinted;

                _pjdAddOnRepository.Add(addOnData);
                sequence++;
            }
        }

        /// <summary>
        /// Gets Prefill list
        /// </summary>
        /// <param name="jobIndex">Job Index</param>
        /// <returns>List of PJDAddOn</returns>
        public IList<PJDAddOn> GetPrefillList(double jobIndex)
        {
            return _pjdAddOnRepository.GetPrefillList(jobIndex);
        }

        /// <summary>
        /// Gets all AddOn Lines for Change Request
        /// </summary>
        /// <param name="crIndex">Change Request Index</param>
        /// <returns>AddOn Lines for Change Request</returns>
        public IEnumerable<PJDAddOn> GetAddOnList(double crIndex)
        {
            return _pjdAddOnRepository.GetAddOnList(crIndex);
        }

        /// <summary>
        /// Calls base repository update
        /// </summary>
        /// <param name="entity">AddOn Entity</param>
        public void Update(PJDAddOn entity)
        {
            _pjdAddOnRepository.Update(entity);
        }

        /// <summary>
        /// Deletes AddOn Grid Line
        /// </summary>
        /// <param name="entity">AddOn For Deletion</param>
        public void DeleteAddOnGridLine(PJCRDeleteAddOnDTO entity)
        {
            // A null request throws ValidationException with the NullInvalid message and the
            // parameter name, rather than ArgumentNullException.
            if (entity == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture,
                                                            VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid,
                                                            nameof(entity)));
            }

            // The validator returns the change request that is recalculated and updated below. It
            // is called before the transaction opens.
            var changeRequest = _pjdAddonServiceValidator.ValidateDeleteAddOnGridLineRequest(entity);

            try
            {
                // The removal, the totals save and the header update all share this transaction.
                // Commit is the last step, so any exception skips it.
                using (IPervasiveTransaction pervasiveTransaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    //Delete the grid line
                    _pjdAddOnRepository.Remove(new PJDAddOnKey { Addon_Index = entity.AddOnIndex });

                    //Get updated necessary fields for recalculations.
                    PJChangeRequestTotal changeRequestTotal = _pjChangeRequestTotalRepository.Get(new PJChangeRequestTotalKey
                    {
                        Change_Request_Index = changeRequest.Change_Request_Index
                    });
                    // These lists are read after the Remove inside the same transaction, so the
                    // recalculation works on the remaining lines. OrderBy is deferred, so the
                    // query runs only when the list is enumerated.
                    var changeRequestDetailList = _pjChangeRequestDetailRepository.GetByChangeRequestIndex
                        (changeRequest.Change_Request_Index).OrderBy(d => d.Sequence);
                    var addOnList = _pjdAddOnRepository.GetAddOnList(changeRequest.Change_Request_Index).OrderBy(d => d.Sequence);

                    //Recalculate totals
                    _pjdCRGridLineService.CalculateTotalsAndSave(
                        changeRequest,
                        changeRequestDetailList,
                        changeRequestDetailList,
                        addOnList,
                        changeRequestTotal
                    );

                    //Update change request
                    _pjChangeRequestRepository.Update(changeRequest);
                    // Commit happens only after the header update has succeeded.
                    pervasiveTransaction.Commit();
                }
            }
            catch (DataConflictWithObjectException ex)
            {
                // A data conflict is rethrown as ConcurrencyException, which keeps only the
                // original message.
                throw new ConcurrencyException(ex.Message);
            }
        }
        /// <summary>
        /// Saves AddOn Grid Line
        /// </summary>
        /// <param name="entity">AddOn For Save</param>
        public void SaveAddOnGridLine(PJDCRAddOnGridLineDTO entity)
        {
            if (entity == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture,
                    VelreLor.AccountingServices.Properties.ValidationMessages.NullInvalid,
                    nameof(entity)));
            }

            // Validation runs before the transaction opens, so a rejected request touches no data.
            _pjdAddonServiceValidator.ValidateSaveAddOnGridLineRequest(entity);

            try
            {
                using (IPervasiveTransaction pervasiveTransaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    //Get updated change request data for recalculations. This could be a new or had been updated entity.
                    PJChangeRequest changeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey()
                    {
                        Change_Request_Index = entity.Change_Request_Index
                    });

                    // Totals are keyed by the index of the change request just reloaded. That
                    // record may be new or recently updated.
                    PJChangeRequestTotal changeRequestTotal = _pjChangeRequestTotalRepository.Get(new PJChangeRequestTotalKey()
                    {
                        Change_Request_Index = changeRequest.Change_Request_Index,
                    });

                    IOrderedEnumerable<PJChangeRequestDetail> changeRequestDetailList = _pjChangeRequestDetailRepository.GetByChangeRequestIndex(changeRequest.Change_Request_Index)
                        .OrderBy(d => d.Sequence);

                    // The list is materialized with ToList so that AddAddOn can append to it and
                    // UpdateAddOn can edit it in place. This same list is then passed to the
                    // totals calculation.
                    List<PJDAddOn> addOnList = _pjdAddOnRepository.GetAddOnList(changeRequest.Change_Request_Index)
                        .OrderBy(d => d.Sequence).ToList();

                    //Add Or Update addOn
                    if (entity.Addon_Index == 0)
                    {
                        // A zero Addon_Index marks a line that has not been stored yet. It gets a
                        // fresh index and sequence.
                        AddAddOn(entity, addOnList, changeRequest);
                    }
                    else
                    {
                        // This edits the matching entity in addOnList without its own repository
                        // call. The edited entity reaches CalculateTotalsAndSave through that
                        // list.
                        UpdateAddOn(entity, addOnList);
                    }

                    //Recalculate totals
                    _pjdCRGridLineService.CalculateTotalsAndSave(
                        changeRequest,
                        changeRequestDetailList,
                        changeRequestDetailList,
                        addOnList,
                        changeRequestTotal);

                    //Update Change Request Header
                    _pjChangeRequestRepository.Update(changeRequest);

                    // Commit happens only after the totals and the header have been written.
                    pervasiveTransaction.Commit();
                }

            }
            catch (DataConflictWithObjectException ex)
            {
                // Both grid-line operations translate data conflicts the same way.
                throw new ConcurrencyException(ex.Message);
            }
        }
        /// <summary>
        /// Builds the fixed first line of a new change request: sequence 1, type Subtotal,
        /// description "Subtotal", no contract, not printed. Only CreateAddOnDataFromAddOnPrefills
        /// uses it.
        /// </summary>
        private PJDAddOn CreateInitialSubtotalAddOn(string job, double jobIndex, double changeRequestIndex)
        {
            return new PJDAddOn
            {
                Addon_Index = GenerateAddOnIndex(),
                Sequence = 1,
                Change_Request_Index = changeRequestIndex,
                Job = job,
                Job_Index = jobIndex,
                Type = (short)PJDAddOn_Type.Subtotal,
                Description = "Subtotal",
                Est_Last_Sent_Status = (short)PJDDocPrintStatus.NotPrinted,
                SOV_Last_Sent_Status = (short)PJDDocPrintStatus.NotPrinted
            };
        }

        /// <summary>
        /// Each call increments the persisted "PJ Document" counter and returns the new LastIndex.
        /// Indexes are therefore consumed even if the line is never saved.
        /// </summary>
        private double GenerateAddOnIndex()
        {
            var keyFactory = new PJKeyFactoryKey() { Name = "PJ Document" };
            var keyFactoryEntity = _pjKeyFactoryRepository.IncrementIndex(keyFactory);
            return keyFactoryEntity.LastIndex;
        }

        /// <summary>
        /// Returns one past the highest existing sequence. For example, sequences 1, 2 and 5 give
        /// 6, and an empty list gives 1. Gaps are not reused.
        /// </summary>
        private double GenerateAddOnSequence(IEnumerable<PJDAddOn> addOns)
        {
            return addOns.Any()
                ? addOns.Max(addOn => addOn.Sequence) + 1
                : 1;
        }

        /// <summary>
        /// Copies the editable fields from the DTO. Addon_Index, Sequence, Job, Job_Index and the
        /// print statuses are not touched, so an update keeps them.
        /// </summary>
        private static void MapAddOnGridLineDTO(PJDCRAddOnGridLineDTO src, PJDAddOn dest)
        {
            dest.Category = src.Category;
            dest.Change_Request_Index = src.Change_Request_Index;
            dest.Contract = src.Contract;
            dest.Contract_Item = src.Contract_Item;
            dest.Cost = src.Cost;
            dest.Cost_Base = src.Cost_Base;
            dest.Cost_Code = src.Cost_Code;
            dest.Cost_Percent = src.Cost_Percent;
            dest.Cumulate = src.Cumulate;
            dest.Description = src.Description;
            dest.Equipment = src.Equipment;
            dest.Exclude_From_Contract = src.Exclude_From_Contract;
            dest.Extra = src.Extra;
            dest.Labor = src.Labor;
            dest.Material = src.Material;
            dest.Other = src.Other;
            dest.Overhead = src.Overhead;
            dest.Price = src.Price;
            dest.Price_Base = src.Price_Base;
            dest.Price_Percent = src.Price_Percent;
            dest.Subcontract = src.Subcontract;
            dest.Type = src.Type;
            dest.User_Amount = src.User_Amount;
            dest.User_Base = src.User_Base;
            dest.User_Cost_Amount = src.User_Cost_Amount;
            dest.User_Cost_Base = src.User_Cost_Base;
        }

        /// <summary>
        /// Index and sequence are set before mapping, and mapping does not overwrite them. The
        /// sequence is computed from the lines loaded before this one is appended.
        /// </summary>
        private void AddAddOn(PJDCRAddOnGridLineDTO entity, List<PJDAddOn> addOnLines, PJChangeRequest changeRequest)
        {
            var newAddOn = new PJDAddOn()
            {
                Addon_Index = GenerateAddOnIndex(),
                Sequence = GenerateAddOnSequence(addOnLines),
                Job = changeRequest.Job,
                Job_Index = changeRequest.Job_Index,
                Est_Last_Sent_Status = (short)PJDDocPrintStatus.NotPrinted,
                SOV_Last_Sent_Status = (short)PJDDocPrintStatus.NotPrinted
            };

            MapAddOnGridLineDTO(entity, newAddOn);

            // Appending to the in-memory list lets the totals recalculation include the new line.
            // Reloading is not needed for that.
            addOnLines.Add(newAddOn);
            _pjdAddOnRepository.Add(newAddOn);
        }

        /// <summary>
        /// Single throws InvalidOperationException if no line, or more than one line, in this
        /// change request has the DTO's Addon_Index.
        /// </summary>
        private static void UpdateAddOn(PJDCRAddOnGridLineDTO entity, List<PJDAddOn> addOnLines)
        {
            PJDAddOn changeRequestAddOn = addOnLines.Single(a => a.Addon_Index == entity.Addon_Index);

            MapAddOnGridLineDTO(entity, changeRequestAddOn);
        }
    }
}
