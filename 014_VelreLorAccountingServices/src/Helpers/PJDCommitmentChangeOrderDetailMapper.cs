/*
 * Converts commitment change order detail lines between the stored entity and the save DTO, and
 * builds a save DTO from a change request detail line. The two entity and DTO overloads of Map
 * copy fields one for one, except the timestamp, which leaves as separate date and time strings
 * and returns by parsing their join. The change request overload reads the parent change request
 * through the repository only to fill in the change order index. The repository comes from a Unity
 * container or, in the protected constructor, is passed in directly.
 */
using Unity;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Interfaces.Helpers;
using System;
using System.Globalization;

namespace VelreLor.AccountingServices.Helpers
{
    /// <summary>
    /// Maps between EAS DTO's and Pervasive entities for the PJDCommitmentChangeOrderDetail entity.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailMapper : IPJDCommitmentChangeOrderDetailMapper
    {
        /// <summary>
        /// Used only by the change request detail overload to read the parent change request.
        /// </summary>
        private readonly IPJChangeRequestRepository pjdChangeRequestRepository;

        /// <summary>
        /// The PJDCommitmentChangeOrderDetailMapper class constructor.
        /// </summary>
        /// <param name="container">The <see cref="IUnityContainer"/>.</param>
        public PJDCommitmentChangeOrderDetailMapper(IUnityContainer container)
        {
            // Resolved once here and reused by every later call of that overload.
            this.pjdChangeRequestRepository = container.Resolve<IPJChangeRequestRepository>();
        }

        /// <summary>
        /// Unit test Constructor.
        /// </summary>
        protected PJDCommitmentChangeOrderDetailMapper(IPJChangeRequestRepository pjdChangeRequestRepository)
        {
            // A null repository is rejected before it is stored.
            ValidateParameter.IsNotNull(pjdChangeRequestRepository, nameof(pjdChangeRequestRepository));
            this.pjdChangeRequestRepository = pjdChangeRequestRepository;
        }

        /// <summary>
        /// This method will map a Pervasive PJDCommitmentChangeOrderDetail entity to a PJDCommitmentChangeOrderDetailSaveDTO object.
        /// </summary>
        /// <param name="entity">The database version of the PJ Commitment CO Detail.</param>
        /// <returns>A PJDCommitmentChangeOrderDetailSaveDTO object. </returns>
        public PJDCommitmentChangeOrderDetailSaveDTO Map(PJDCommitmentChangeOrderDetail entity)
        {
            if (entity == null)
            {
                // A null entity throws instead of producing an empty DTO; the other two overloads
                // do the same.
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }

            // Every field is copied as is except DateTimeStamp, which is split into the two
            // strings at the end of this initializer.
            return new PJDCommitmentChangeOrderDetailSaveDTO
            {
                CommitmentCODetailIndex = entity.Commitment_CO_Detail_Index,
                CommitmentCOIndex = entity.Commitment_CO_Index,
                Description = entity.Description,
                Units = entity.Units,
                UnitCost = entity.Unit_Cost,
                UnitDescription = entity.Unit_Description,
                Amount = entity.Amount,
                JobIndex = entity.Job_Index,
                Job = entity.Job,
                Extra = entity.Extra,
                CostCode = entity.Cost_Code,
                Category = entity.Category,
                ReferenceNo = entity.Reference_No,
                PriceDate = entity.Price_Date,
                SourceType = entity.Source_Type,
                SourceNumber = entity.Source_Number,
                Reason = entity.Reason,
                CCODMisc = entity.CCOD_Misc,
                CCODMiscText = entity.CCOD_Misc_Text,
                CCODMiscDate = entity.CCOD_Misc_Date,
                CCODMiscList = entity.CCOD_Misc_List,
                CCODMAmount = entity.CCOD_M_Amount,
                CommitmentItemIndex = entity.Commitment_Item_Index,
                Commitment = entity.Commitment,
                CommitmentItem = entity.Commitment_Item,
                ChangeOrderIndex = entity.Change_Order_Index,
                ChangeRequestIndex = entity.Change_Request_Index,
                ChangeRequestDetailIndex = entity.Change_Request_Detail_Index,
                UserAmount = entity.User_Amount,
                OperatorStamp = entity.Operator_Stamp,
                DateStamp = entity.DateTimeStamp.ToString("yyyy-MM-dd", CultureInfo.CurrentCulture),
                TimeStamp = entity.DateTimeStamp.ToString("HH:mm:ss", CultureInfo.CurrentCulture),
                RowID = entity.Row_ID,
                Tax = entity.Tax,
                TaxGroup = entity.Tax_Group,
                PreTaxAmount = entity.Pre_Tax_Amount
            };
        }

        /// <summary>
        /// This method will map a PJDCommitmentChangeOrderDetailSaveDTO object to its corresponding Pervasive PJDCommitmentChangeOrderDetail entity.
        /// </summary>
        /// <param name="dto">The contract detail DTO.</param>
        /// <returns>Returns a Pervasive version of the ContractDetail entity. </returns>
        public PJDCommitmentChangeOrderDetail Map(PJDCommitmentChangeOrderDetailSaveDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }

            // Mirrors the forward mapping field for field; DateTimeStamp is filled in afterwards
            // from the two strings.
            var entity = new PJDCommitmentChangeOrderDetail
            {
                Commitment_CO_Detail_Index = dto.CommitmentCODetailIndex,
                Commitment_CO_Index = dto.CommitmentCOIndex,
                Description = dto.Description,
                Units = dto.Units,
                Unit_Cost = dto.UnitCost,
                Unit_Description = dto.UnitDescription,
                Amount = dto.Amount,
                Job_Index = dto.JobIndex,
                Job = dto.Job,
                Extra = dto.Extra,
                Cost_Code = dto.CostCode,
                Category = dto.Category,
                Reference_No = dto.ReferenceNo,
                Price_Date = dto.PriceDate,
                Source_Type = dto.SourceType,
                Source_Number = dto.SourceNumber,
                Reason = dto.Reason,
                CCOD_Misc = dto.CCODMisc,
                CCOD_Misc_Text = dto.CCODMiscText,
                CCOD_Misc_Date = dto.CCODMiscDate,
                CCOD_Misc_List = dto.CCODMiscList,
                CCOD_M_Amount = dto.CCODMAmount,
                Commitment_Item_Index = dto.CommitmentItemIndex,
                Commitment = dto.Commitment,
                Commitment_Item = dto.CommitmentItem,
                Change_Order_Index = dto.ChangeOrderIndex,
                Change_Request_Index = dto.ChangeRequestIndex,
                Change_Request_Detail_Index = dto.ChangeRequestDetailIndex,
                User_Amount = dto.UserAmount,
                Operator_Stamp = dto.OperatorStamp,
                Row_ID = dto.RowID,
                Tax = dto.Tax,
                Tax_Group = dto.TaxGroup,
                Pre_Tax_Amount = dto.PreTaxAmount
            };

            // Date and time are joined with a single space and parsed under the current culture;
            // when parsing fails, for example because both stamps are null and the text is only a
            // space, this method does not set DateTimeStamp.
            if (DateTime.TryParse(
                string.Format(CultureInfo.CurrentCulture, "{0} {1}", dto.DateStamp, dto.TimeStamp),
                out var date))
            {
                entity.DateTimeStamp = date;
            }

            return entity;
        }

        /// <summary>
        /// This method maps a PJChangeRequestDetail entity to a PJDCommitmentChangeOrderSaveDTO 
        /// </summary>
        /// <param name="entity">The database version of the PJChangeRequestDetail.</param>
        /// <returns>A PJDCommitmentChangeOrderDetailSaveDTO object. </returns>
        public PJDCommitmentChangeOrderDetailSaveDTO Map(PJChangeRequestDetail entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }

            var dto = new PJDCommitmentChangeOrderDetailSaveDTO();
            // The parent change request is read by index; a missing record is allowed and handled
            // when ChangeOrderIndex is set below.
            var changeRequest = pjdChangeRequestRepository.Get(new PJChangeRequestKey
            {
                Change_Request_Index = entity.Change_Request_Index
            });

            //map fields when called from PJD Commitment Change Order Item Lines Post processor
            dto.Description = entity.Description;
            // Quantity becomes Units, Unit_Price becomes UnitCost and Price becomes Amount, so the
            // change request's pricing fills the commitment detail's cost fields.
            dto.Units = entity.Quantity;
            dto.UnitCost = entity.Unit_Price;
            dto.UnitDescription = entity.Production_Unit_Descript;
            dto.Amount = entity.Price;
            dto.JobIndex = entity.Job_Index;
            dto.Job = entity.Job;
            dto.Extra = entity.Extra;
            dto.CostCode = entity.Cost_Code;
            dto.Category = entity.Category;
            // Any DTO field not set here keeps its default value.
            dto.ChangeRequestDetailIndex = entity.Change_Request_Detail_Index;
            dto.ChangeRequestIndex = entity.Change_Request_Index;
            // A change request that was not found gives change order index 0.
            dto.ChangeOrderIndex = changeRequest?.Change_Order_Index ?? 0;
            return dto;
        }
    }
}
