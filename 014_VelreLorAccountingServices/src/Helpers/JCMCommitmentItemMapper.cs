/*
 * Converts commitment items in both directions between JCMCommitmentItemPassedDTO and the
 * JCMCommitmentItem entity, and the compiler picks the Map overload from the argument's type. Both
 * overloads copy the same 33 fields one by one, so an entity mapped to a DTO and back keeps those
 * values, while any member not listed gets its type's default in the new object. The two types
 * spell their names differently, for instance Apprvd_Commitment_CO_Amt_Cancelled against
 * ApprovedCommitmentCOAmounttCancelled, so a new or renamed field has to be added to both
 * overloads by hand. Neither method keeps state, so one instance can serve many calls.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Interfaces.Helpers;
using System;

namespace VelreLor.AccountingServices.Helpers
{
    /// <summary>
    /// Implements IJCMCommitmentItemMapper; the class has no fields, and each call allocates and
    /// returns a new object instead of changing its argument.
    /// </summary>
    public class JCMCommitmentItemMapper : IJCMCommitmentItemMapper
    {
        /// <summary>
        /// maps JCMCommitmentItemPassedDTO to JCMCommitmentItem
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public JCMCommitmentItem Map(JCMCommitmentItemPassedDTO dto)
        {
            // A null DTO is rejected before any member is read, so callers get
            // ArgumentNullException instead of a NullReferenceException from the initializer
            // below.
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }

            // Each entity property takes the DTO value directly; any entity member without a line
            // here keeps its default in the result.
            JCMCommitmentItem item = new JCMCommitmentItem
            {
                Amount = dto.Amount,
                Amount_Being_Retained = dto.AmountBeingRetained,
                Amount_Invoiced = dto.AmountInvoiced,
                Amount_Paid = dto.AmountPaid,
                Approved_Commitment_CO_Amount = dto.ApprovedCommitmentCOAmount,
                Apprvd_Commitment_CO_Amt_Cancelled = dto.ApprovedCommitmentCOAmounttCancelled,
                Approved_Commitment_CO_Tax_Amount = dto.ApprovedCommitmentCOTaxAmount,
                Approved_Commitment_CO_Units = dto.ApprovedCommitmentCOUnits,
                Apprvd_Commitment_CO_Unts_Cancelled = dto.ApprovedCommitmentCOUnitsCancelled,
                Category = dto.Category,
                CCOD_Index = dto.CCODIndex,
                CI_Doc_Index = dto.CIDocIndex,
                Commitment = dto.Commitment,
                Commitment_CO_Index = dto.CommitmentCOIndex,
                Contract_Amount_Cancelled = dto.ContractAmountCancelled,
                Contract_Units_Cancelled = dto.ContractUnitsCancelled,
                Cost_Code = dto.CostCode,
                DateTimeStamp=dto.DateTimeStamp,
                Description = dto.Description,
                Extra = dto.Extra,
                Item_Number = dto.ItemNumber,
                Job = dto.Job,
                Operator_Stamp = dto.OperatorStamp,
                Pending_Commitment_CO_Amount = dto.PendingCommitmentCOAmount,
                Pndng_Commitment_CO_Amt_Cancelled = dto.PendingCommitmentCOAmountCancelled,
                Pending_Commitment_CO_Tax_Amount = dto.PendingCommitmentCOTaxAmount,
                Pending_Commitment_CO_Units = dto.PendingCommitmentCOUnits,
                Pndng_Commitment_CO_Units_Cancelled = dto.PendingCommitmentCOUnitsCancelled,
                Sent_to_WIP = dto.SentToWIP,
                Unit_Cost = dto.UnitCost,
                Unit_Description = dto.UnitDescription,
                Units = dto.Units,
                Units_Invoiced = dto.UnitsInvoiced
            };
            // Returns the new entity; no value is checked or converted on the way, so whatever the
            // DTO held passes through unchanged.
            return item;
        }

        /// <summary>
        /// Maps JCMCommitmentItem to JCMCommitmentItemPassedDTO
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public JCMCommitmentItemPassedDTO Map(JCMCommitmentItem entity)
        {
            // Same null guard as the other overload, raised before the entity is read.
            if (entity == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }

            // Mirrors the assignments in the other overload; keep the two lists in step so that
            // mapping an entity to a DTO and back gives the same 33 field values.
            JCMCommitmentItemPassedDTO dto = new JCMCommitmentItemPassedDTO
            {
                Amount = entity.Amount,
                AmountBeingRetained = entity.Amount_Being_Retained,
                AmountInvoiced = entity.Amount_Invoiced,
                AmountPaid = entity.Amount_Paid,
                ApprovedCommitmentCOAmount = entity.Approved_Commitment_CO_Amount,
                ApprovedCommitmentCOAmounttCancelled = entity.Apprvd_Commitment_CO_Amt_Cancelled,
                ApprovedCommitmentCOTaxAmount = entity.Approved_Commitment_CO_Tax_Amount,
                ApprovedCommitmentCOUnits = entity.Approved_Commitment_CO_Units,
                ApprovedCommitmentCOUnitsCancelled = entity.Apprvd_Commitment_CO_Unts_Cancelled,
                Category = entity.Category,
                CCODIndex = entity.CCOD_Index,
                CIDocIndex = entity.CI_Doc_Index,
                Commitment = entity.Commitment,
                CommitmentCOIndex = entity.Commitment_CO_Index,
                ContractAmountCancelled = entity.Contract_Amount_Cancelled,
                ContractUnitsCancelled = entity.Contract_Units_Cancelled,
                CostCode = entity.Cost_Code,
                DateTimeStamp = entity.DateTimeStamp,
                Description = entity.Description,
                Extra = entity.Extra,
                ItemNumber = entity.Item_Number,
                Job = entity.Job,
                OperatorStamp = entity.Operator_Stamp,
                PendingCommitmentCOAmount = entity.Pending_Commitment_CO_Amount,
                PendingCommitmentCOAmountCancelled = entity.Pndng_Commitment_CO_Amt_Cancelled,
                PendingCommitmentCOTaxAmount = entity.Pending_Commitment_CO_Tax_Amount,
                PendingCommitmentCOUnits = entity.Pending_Commitment_CO_Units,
                PendingCommitmentCOUnitsCancelled = entity.Pndng_Commitment_CO_Units_Cancelled,
                SentToWIP = entity.Sent_to_WIP,
                UnitCost = entity.Unit_Cost,
                UnitDescription = entity.Unit_Description,
                Units = entity.Units,
                UnitsInvoiced = entity.Units_Invoiced
            };
            // The returned DTO is newly allocated; DateTimeStamp is copied as is, with no check
            // here for a default or out-of-range date.
            return dto;
        }
    }
}
