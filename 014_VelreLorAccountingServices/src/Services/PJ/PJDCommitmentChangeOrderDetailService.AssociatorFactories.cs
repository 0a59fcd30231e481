/*
 * Turns a commitment change order detail line into the creation or update of a job cost commitment
 * item, with one strategy for each JCMCommitmentItemAction. The service picks a strategy through
 * AssociatorFactories. Each strategy reads the parent change order's status and the stored detail
 * row, fills a JCMCommitmentItemPassedDTO, and hands it to the shared Save in the base class. Save
 * persists the item and copies its index, item number and commitment back onto the entity it was
 * given, so the caller has to store that entity afterwards to keep those values. Only the Pending
 * and Approved statuses lead to a save; any other status, or a missing change order, leaves the
 * item untouched.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingServices.Interfaces.Service.JC;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Creation/Link/Unlink of Commitment Items for CCOD lines.
    /// </summary>
    public partial class PJDCommitmentChangeOrderDetailService
    {
        /// <summary>
        /// Maps each supported action to a factory that builds a new associator on every call. An
        /// action with no entry makes GetJCMCommitmentItemAssociator return null, which the service
        /// treats as nothing to do.
        /// </summary>
        private static readonly IDictionary<JCMCommitmentItemAction, Func<IJCMCommitmentItemAssociator>> AssociatorFactories = new Dictionary<JCMCommitmentItemAction, Func<IJCMCommitmentItemAssociator>>
        {
            { JCMCommitmentItemAction.New, () => new JCMNewCommitmentItemAssociator() },
            { JCMCommitmentItemAction.Link, () => new JCMLinkCommitmentItemAssociator() },
            { JCMCommitmentItemAction.Unlink, () => new JCMUnlinkCommitmentItemAssociator() }
        };

        internal interface IJCMCommitmentItemAssociator
        {
            /// <summary>
            /// entity receives the saved item's keys. pjdCCO supplies the status and the revise
            /// flag. pjdCCOD is the detail row as stored, and supplies the amounts, units and tax
            /// that are applied.
            /// </summary>
            void Associate(PJDCommitmentChangeOrderDetail entity, PJDCommitmentChangeOrder pjdCCO, PJDCommitmentChangeOrderDetail pjdCCOD, IJCMCommitmentItemService jcmCommitmentItemService);
        }

        /// <summary>
        /// Holds the save and write-back step that all three associators share.
        /// </summary>
        internal abstract class JCMCommmitmentItemAssociatorBase
        {
            protected void Save(PJDCommitmentChangeOrderDetail entity, JCMCommitmentItemPassedDTO jcmCommitmentItemDTO, IJCMCommitmentItemService jcmCommitmentItemService)
            {
                jcmCommitmentItemDTO = jcmCommitmentItemService.Save(jcmCommitmentItemDTO);
                // The entity is written back to only when the service returns a DTO; a null result
                // leaves the entity's commitment item fields as they were.
                if (jcmCommitmentItemDTO != null)
                {
                    entity.Commitment_Item_Index = jcmCommitmentItemDTO.CIDocIndex;
                    entity.Commitment_Item = jcmCommitmentItemDTO.ItemNumber;
                    entity.Commitment = jcmCommitmentItemDTO.Commitment;
                }
            }
        }

        internal class JCMNewCommitmentItemAssociator : JCMCommmitmentItemAssociatorBase, IJCMCommitmentItemAssociator
        {
            public void Associate(PJDCommitmentChangeOrderDetail entity, PJDCommitmentChangeOrder pjdCCO, PJDCommitmentChangeOrderDetail pjdCCOD, IJCMCommitmentItemService jcmCommitmentItemService)
            {
                // Builds a new item from the stored detail row. The item's number is drawn from
                // GetAndIncrementLastItemNumber for the line's commitment while the DTO is being
                // built.
                var dto = new JCMCommitmentItemPassedDTO
                {
                    Commitment = pjdCCOD.Commitment,
                    ItemNumber = jcmCommitmentItemService.GetAndIncrementLastItemNumber(pjdCCOD.Commitment),
                    Description = pjdCCOD.Description,
                    Job = pjdCCOD.Job,
                    Extra = pjdCCOD.Extra,
                    CostCode = pjdCCOD.Cost_Code,
                    Category = pjdCCOD.Category,
                    UnitDescription = pjdCCOD.Unit_Description,
                    CommitmentCOIndex = pjdCCOD.Commitment_CO_Index,
                    CCODIndex = pjdCCOD.Commitment_CO_Detail_Index
                };
                // Unit cost is carried only for lines that name a job; with an empty job the DTO
                // keeps its default unit cost.
                if (!string.IsNullOrEmpty(dto.Job))
                {
                    dto.UnitCost = pjdCCOD.Unit_Cost;
                }

                var shouldSave = true;
                // A null change order falls to the default branch, so nothing is saved. Unlike
                // Link and Unlink, this path sets no tax amounts.
                switch (pjdCCO?.Status)
                {
                    case (short)CommitmentChangeOrderStatus.Pending:
                        dto.PendingCommitmentCOAmount = pjdCCOD.Amount;
                        dto.PendingCommitmentCOUnits = pjdCCOD.Units;
                        break;
                    case (short)CommitmentChangeOrderStatus.Approved:
                        // An approved order without Revise_Commitment still saves the item, but
                        // with no change order amounts on it.
                        if (pjdCCO.Revise_Commitment)
                        {
                            dto.ApprovedCommitmentCOAmount = pjdCCOD.Amount;
                            dto.ApprovedCommitmentCOUnits = pjdCCOD.Units;
                        }
                        break;
                    default:
                        shouldSave = false;
                        break;
                }

                if (shouldSave)
                {
                    Save(entity, dto, jcmCommitmentItemService);
                }
            }
        }

        internal class JCMLinkCommitmentItemAssociator : JCMCommmitmentItemAssociatorBase, IJCMCommitmentItemAssociator
        {
            public void Associate(PJDCommitmentChangeOrderDetail entity, PJDCommitmentChangeOrder pjdCCO, PJDCommitmentChangeOrderDetail pjdCCOD, IJCMCommitmentItemService jcmCommitmentItemService)
            {
                // Looks up the item the entity already points to; if no such item exists, nothing
                // is saved and the entity is unchanged.
                var dto = jcmCommitmentItemService.GetByCommitmentItemDocIndex(entity.Commitment_Item_Index);
                var shouldSave = true;
                if (dto == null)
                {
                    shouldSave = false;
                }
                else
                {
                    // Points the item at this detail line and its change order before the amounts
                    // are applied.
                    dto.CCODIndex = entity.Commitment_CO_Detail_Index;
                    dto.CommitmentCOIndex = entity.Commitment_CO_Index;

                    switch (pjdCCO?.Status)
                    {
                        // Amounts are assigned rather than added, and the other bucket is zeroed.
                        // Running Link again for the same line therefore leaves the item matching
                        // the line's current figures: a pending line of 300 sets pending to 300
                        // and approved to 0.
                        case (short)CommitmentChangeOrderStatus.Pending:
                            dto.PendingCommitmentCOAmount = pjdCCOD.Amount;
                            dto.PendingCommitmentCOUnits = pjdCCOD.Units;
                            dto.PendingCommitmentCOTaxAmount = pjdCCOD.Tax;
                            dto.ApprovedCommitmentCOAmount = 0;
                            dto.ApprovedCommitmentCOUnits = 0;
                            dto.ApprovedCommitmentCOTaxAmount = 0;
                            break;
                        case (short)CommitmentChangeOrderStatus.Approved:
                            // Approved without Revise_Commitment saves only the new index links;
                            // the amount buckets keep their earlier values.
                            if (pjdCCO.Revise_Commitment)
                            {
                                dto.ApprovedCommitmentCOAmount = pjdCCOD.Amount;
                                dto.ApprovedCommitmentCOUnits = pjdCCOD.Units;
                                dto.ApprovedCommitmentCOTaxAmount = pjdCCOD.Tax;
                                dto.PendingCommitmentCOAmount = 0;
                                dto.PendingCommitmentCOUnits = 0;
                                dto.PendingCommitmentCOTaxAmount = 0;
                            }
                            break;
                        default:
                            shouldSave = false;
                            break;
                    }
                }
                if (shouldSave)
                {
                    Save(entity, dto, jcmCommitmentItemService);
                }

            }
        }

        internal class JCMUnlinkCommitmentItemAssociator : JCMCommmitmentItemAssociatorBase, IJCMCommitmentItemAssociator
        {
            public void Associate(PJDCommitmentChangeOrderDetail entity, PJDCommitmentChangeOrder pjdCCO, PJDCommitmentChangeOrderDetail pjdCCOD, IJCMCommitmentItemService jcmCommitmentItemService)
            {
                // Detaches the item from its detail line and change order, then subtracts the
                // line's figures from the bucket that matches the order's status.
                var dto = jcmCommitmentItemService.GetByCommitmentItemDocIndex(entity.Commitment_Item_Index);
                var shouldSave = true;
                if (dto == null)
                {
                    shouldSave = false;
                }
                else
                {
                    dto.CommitmentCOIndex = 0;
                    dto.CCODIndex = 0;

                    switch (pjdCCO?.Status)
                    {
                        case (short)CommitmentChangeOrderStatus.Pending:
                            // Example: a pending amount of 500 on the item and a line amount of
                            // 200 leave 300; units and tax are reduced the same way.
                            dto.PendingCommitmentCOAmount = dto.PendingCommitmentCOAmount - pjdCCOD.Amount;
                            dto.PendingCommitmentCOUnits = dto.PendingCommitmentCOUnits - pjdCCOD.Units;
                            dto.PendingCommitmentCOTaxAmount = dto.PendingCommitmentCOTaxAmount - pjdCCOD.Tax;
                            break;
                        case (short)CommitmentChangeOrderStatus.Approved:
                            // Approved without Revise_Commitment only clears the index links.
                            if (pjdCCO.Revise_Commitment)
                            {
                                dto.ApprovedCommitmentCOAmount = dto.ApprovedCommitmentCOAmount - pjdCCOD.Amount;
                                dto.ApprovedCommitmentCOUnits = dto.ApprovedCommitmentCOUnits - pjdCCOD.Units;
                                dto.ApprovedCommitmentCOTaxAmount = dto.ApprovedCommitmentCOTaxAmount - pjdCCOD.Tax;
                            }
                            break;
                        default:
                            shouldSave = false;
                            break;
                    }
                }
                if (shouldSave)
                {
                    Save(entity, dto, jcmCommitmentItemService);
                }
            }
        }
    }
}
