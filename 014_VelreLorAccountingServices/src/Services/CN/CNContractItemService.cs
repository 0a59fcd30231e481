/*
 * Builds and stores new contract items from a CNContractItemForAdd request, on top of plain
 * pass-through CRUD over the item repository. AddContractItem validates the request, then
 * normalizes Contract, Job and ContractItem through the custom description service's FormatText
 * and all-caps settings. It uses the normalized contract to look up a previous item for that
 * contract, and copies billing, account, rate-table and tax settings from it. It then writes a
 * derived record and the item itself, in that order, using the dependencies the constructor
 * resolves from the Unity container.
 */
namespace VelreLor.AccountingServices.Services.CN
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using Unity;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
    using VelreLor.AccountingServices.Helpers;
    using VelreLor.AccountingServices.Interfaces.Service.CN;
    using VelreLor.AccountingServices.Interfaces.Service.CN.Validator;

    /// <summary>
    /// C/N Contract Item Service implementation.
    /// </summary>
    public class CNContractItemService : ICNContractItemService
    {
        #region Fields

        /// <summary>
        /// Repository instance for CNContractItem retrieval.
        /// </summary>
        private readonly ICNContractItemRepository _cnContractItemRepository;

        /// <summary>
        /// Validator instances for CNContractItem validation.
        /// </summary>
        private readonly ICNContractItemServiceValidator _cnContractItemServiceValidator;

        /// <summary>
        /// Repository instance for CNContractItemDerived retrieval.
        /// </summary>
        private readonly ICNContractItemDerivedRepository _cnContractItemDerivedRepository;

        /// <summary>
        /// SQL Custom Description Service for custom description and formatting
        /// </summary>
        private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CNContractItemService"/> class.
        /// </summary>
        /// <param name="container">The Unity container to resolve our repositories and providers. Cannot be null.</param>
        public CNContractItemService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // The four dependencies are resolved once here and kept in readonly fields, so every
            // call on this instance uses the same repositories, validator and description service.
            this._cnContractItemRepository = container.Resolve<ICNContractItemRepository>();
            this._cnContractItemServiceValidator = container.Resolve<ICNContractItemServiceValidator>();
            this._cnContractItemDerivedRepository = container.Resolve<ICNContractItemDerivedRepository>();
            this._sqlCustomDescriptionService = container.Resolve<ISQLCustomDescriptionService>();
        }
        #endregion

        #region ICRUDService<CNContractItem, CNContractItemKey>
        /// <summary>
        /// Stores a C/N Contract Item.
        /// </summary>
        /// <param name="entity">The C/N Contract Item.</param>
        public void Add(CNContractItem entity)
        {
            // Stores the entity exactly as given, with no validation or formatting;
            // AddContractItem calls this only as its final step, after the entity is fully built.
            _cnContractItemRepository.Add(entity);
        }

        /// <summary>
        /// Gets a C/N Contract Item.
        /// </summary>
        /// <param name="key">The Primary Key.</param>
        /// <returns>The C/N Contract Item.</returns>
        public CNContractItem Get(CNContractItemKey key)
        {
            return _cnContractItemRepository.Get(key);
        }

        /// <summary>
        /// Removes the C/N Contract Item.
        /// </summary>
        /// <param name="key">The Primary Key.</param>
        public void Remove(CNContractItemKey key)
        {
            _cnContractItemRepository.Remove(key);
        }

        /// <summary>
        /// Updates the C/N Contract Item.
        /// </summary>
        /// <param name="entity">The C/N Contract Item.</param>
        public void Update(CNContractItem entity)
        {
            _cnContractItemRepository.Update(entity);
        }
        #endregion

        /// <summary>
        /// This method creates new Contract Item
        /// </summary>
        /// <param name="contractItem">The contract item to be added.</param>
        public void AddContractItem(CNContractItemForAdd contractItem)
        {
            // Validation runs before the null check below, so the validator receives the request
            // even when it is null.
            _cnContractItemServiceValidator.ValidateForAdd(contractItem);
            // A null request is rejected with a DataException before any entity is created or
            // anything is stored.
            if (contractItem == null)
            {
                throw new DataException("Input required");
            }

            CNContractItem newCNContractItem = new CNContractItem();
            // The repository initializes the entity first, so each assignment below overrides
            // whatever value initialization gave that field.
            _cnContractItemRepository.Initialize(newCNContractItem);
            newCNContractItem.Origin = 1; // C/N Origin is always 1
            // Each key field is passed through FormatText with its own field code, and the same
            // code is used again below to look up that field's all-caps setting. For example,
            // Contract goes through code 303 both here and in the caps check.
            newCNContractItem.Job = _sqlCustomDescriptionService.FormatText(16, 0, contractItem.Job);
            newCNContractItem.Contract = _sqlCustomDescriptionService.FormatText(303, 0, contractItem.Contract);
            newCNContractItem.ContractItem = _sqlCustomDescriptionService.FormatText(304, 0, contractItem.ContractItem);
            newCNContractItem.Extra = contractItem.Extra;

            if (_sqlCustomDescriptionService.GetAllCapsForField(303))
            {
                newCNContractItem.Contract = newCNContractItem.Contract.ToUpper(CultureInfo.InvariantCulture);
            }

            if (_sqlCustomDescriptionService.GetAllCapsForField(16))
            {
                newCNContractItem.Job = newCNContractItem.Job.ToUpper(CultureInfo.InvariantCulture);
            }

            // Extra is copied as given rather than produced by FormatText, so it can be null; the
            // null check keeps ToUpper from being called on it. Its caps setting is read under
            // code 15.
            if (_sqlCustomDescriptionService.GetAllCapsForField(15) && newCNContractItem.Extra != null)
            {
                newCNContractItem.Extra = newCNContractItem.Extra.ToUpper(CultureInfo.InvariantCulture);
            }

            if (_sqlCustomDescriptionService.GetAllCapsForField(304))
            {
                newCNContractItem.ContractItem = newCNContractItem.ContractItem.ToUpper(CultureInfo.InvariantCulture);
            }

            // New items start Open, with finance charge type 1, and ApprovalDate is set to the
            // local time of the call.
            newCNContractItem.Status = (short)Status.Open; // 3-Open
            newCNContractItem.FinanceChargeType = 1;
            newCNContractItem.Description = contractItem.Description;
            newCNContractItem.ApprovalDate = DateTime.Now;

            // The lookup key uses the contract as it will be stored, after formatting and any
            // upper-casing, with an empty ContractItem.
            CNContractItemKey key = new CNContractItemKey();
            key.Contract = newCNContractItem.Contract;
            key.ContractItem = string.Empty;

            CNContractItem previousContractItem = _cnContractItemRepository.GetPreviousContractItem(key);

            // A billing type below 1 means none was given, so the previous item's value is
            // inherited. For example, 0 or -1 copies previousContractItem.BillingType. Any
            // positive value is used as given, and only 3 also takes UnitPrice from the request;
            // other values leave UnitPrice as initialization set it. This path needs the lookup to
            // return an item, because previousContractItem is read here and again in the prefill.
            if (contractItem.BillingType < 1)
            {
                newCNContractItem.BillingType = previousContractItem.BillingType;
            }
            else
            {
                newCNContractItem.BillingType = contractItem.BillingType;

                if (newCNContractItem.BillingType == 3)
                {
                    newCNContractItem.UnitPrice = contractItem.UnitPrice;
                }
            }

            // The prefill runs after the billing type is decided and does not touch BillingType or
            // UnitPrice, so neither value chosen above is overwritten.
            PreFillFromPreviousContractItem(newCNContractItem, previousContractItem);

            // The derived record is initialized through its own repository and given the same
            // Contract and ContractItem values as the new item. It is added before the item
            // itself.
            CNContractItemDerived cnContractItemDerived = new CNContractItemDerived();
            _cnContractItemDerivedRepository.Initialize(cnContractItemDerived);
            cnContractItemDerived.Contract = newCNContractItem.Contract;
            cnContractItemDerived.ContractItem = newCNContractItem.ContractItem;
            _cnContractItemDerivedRepository.Add(cnContractItemDerived);
            Add(newCNContractItem);
        }

        /// <summary>
        /// This method prefills new contract item from previous values.
        /// </summary>
        /// <param name="cnContractItem">The new contract item.</param>
        /// <param name="previousContractItem">The previous contract item.</param>
        private void PreFillFromPreviousContractItem(CNContractItem cnContractItem, CNContractItem previousContractItem)
        {
            // Copies 37 settings one by one from the previous item: customer, billing options,
            // retainage, markup and rate tables, receivable and revenue accounts, and exempt
            // statuses and tax groups per cost category. Fields missing from this list keep
            // whatever value initialization or AddContractItem gave them.
            cnContractItem.Customer = previousContractItem.Customer;
            cnContractItem.SendCosttoBilling = previousContractItem.SendCosttoBilling;
            cnContractItem.Format = previousContractItem.Format;
            cnContractItem.BillCommitment = previousContractItem.BillCommitment;
            cnContractItem.TypeofSalaryCost = previousContractItem.TypeofSalaryCost;
            cnContractItem.RetainagePercent = previousContractItem.RetainagePercent;
            cnContractItem.MarkupTable = previousContractItem.MarkupTable;
            cnContractItem.RateTableLabor = previousContractItem.RateTableLabor;
            cnContractItem.RateTableMaterial = previousContractItem.RateTableMaterial;
            cnContractItem.RateTableEquipment = previousContractItem.RateTableEquipment;
            cnContractItem.RateTableSubcontract = previousContractItem.RateTableSubcontract;
            cnContractItem.RateTableOverhead = previousContractItem.RateTableOverhead;
            cnContractItem.RateTableOther = previousContractItem.RateTableOther;
            cnContractItem.AccountPrefix = previousContractItem.AccountPrefix; 
            cnContractItem.AccountsReceivableAccnt = previousContractItem.AccountsReceivableAccnt;
            cnContractItem.RetainageReceivablAccnt = previousContractItem.RetainageReceivablAccnt;
            cnContractItem.DefaultRevenueAccount = previousContractItem.DefaultRevenueAccount;
            cnContractItem.RevenueAccountLabor = previousContractItem.RevenueAccountLabor;
            cnContractItem.RevenueAccountMaterial = previousContractItem.RevenueAccountMaterial;
            cnContractItem.RevenueAccountSubcntrct = previousContractItem.RevenueAccountSubcntrct;
            cnContractItem.RevenueAccountEquipment = previousContractItem.RevenueAccountEquipment;
            cnContractItem.RevenueAccountOverhead = previousContractItem.RevenueAccountOverhead;
            cnContractItem.RevenueAccountOther = previousContractItem.RevenueAccountOther;
            cnContractItem.ExemptStatusTotalBilld = previousContractItem.ExemptStatusTotalBilld;
            cnContractItem.ExemptStatusLabor = previousContractItem.ExemptStatusLabor;
            cnContractItem.ExemptStatusMaterial = previousContractItem.ExemptStatusMaterial;
            cnContractItem.ExemptStatusSubcontract = previousContractItem.ExemptStatusSubcontract;
            cnContractItem.ExemptStatusEquipment = previousContractItem.ExemptStatusEquipment;
            cnContractItem.ExemptStatusOverhead = previousContractItem.ExemptStatusOverhead;
            cnContractItem.ExemptStatusOther = previousContractItem.ExemptStatusOther;
            cnContractItem.TaxGroupTotalBilled = previousContractItem.TaxGroupTotalBilled;
            cnContractItem.TaxGroupLabor = previousContractItem.TaxGroupLabor;
            cnContractItem.TaxGroupMaterials = previousContractItem.TaxGroupMaterials;
            cnContractItem.TaxGroupSubcontractor = previousContractItem.TaxGroupSubcontractor;
            cnContractItem.TaxGroupEquipment = previousContractItem.TaxGroupEquipment;
            cnContractItem.TaxGroupOverhead = previousContractItem.TaxGroupOverhead;
            cnContractItem.TaxGroupOther = previousContractItem.TaxGroupOther;
        }
    }
}
