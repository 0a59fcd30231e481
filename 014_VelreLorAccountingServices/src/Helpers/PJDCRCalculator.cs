/*
 * Computes prices and costs for change-request pricing lines and their add-on rows. It rolls
 * per-line amounts into subtotals, percentage markups and totals for six cost buckets (material,
 * equipment, labor, subcontract, overhead, other). CalculateTotalsOnLineItems is the main path: it
 * sums the pricing lines and builds a PriceEntity that splits those same lines into the buckets.
 * It then walks the add-ons in Sequence order to fill markup and subtotal rows, fills the subtotal
 * rows among the pricing lines and copies every figure onto the total entity.
 * CalculateAndPrefillAddOnTotals runs a lighter pass over add-ons alone. Every amount is rounded
 * to DECIMALS places with AcctgMath.Round, and most results are written directly onto the
 * passed-in add-on, line and total objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Helpers;

namespace VelreLor.AccountingServices.Helpers
{
        /// <summary>
        /// Holds no instance fields, so one instance can serve any number of calls; each call
        /// builds its own accumulators.
        /// </summary>
        public class PJDCRCalculator : IPJDCRCalculator
        {
                /// <summary>
                /// Decimal places for every rounding in this class, including the precision given
                /// to each PJDAddOnTotalsDTO accumulator.
                /// </summary>
                private const int DECIMALS = 2;

                /// <summary>
                /// Calculates all the totals for the Add-on items and return a DTO with subtotal and totals including add-ons. 
                /// This method contains the logic to pre-fill amounts in Add-ons.
                /// </summary>
                /// <param name="addOnPrefillList">Add-on items that need to be prefill in the list if needed.</param>
                /// <returns>DTO with subtotal and totals after calculations.</returns>
                public PJDAddOnTotalsDTO CalculateAndPrefillAddOnTotals(IList<PJDAddOn> addOnPrefillList)
                {
                    // Returned as-is for a null or empty list, so callers always get a non-null
                    // result and no add-on is touched.
                    var totals = new PJDAddOnTotalsDTO(DECIMALS);

                    if (addOnPrefillList == null || addOnPrefillList.Count == 0)
                        return totals;

                    // Separate accumulator for the current subtotal group, while totals keeps
                    // running across subtotal rows.
                    var subTotals = new PJDAddOnTotalsDTO(DECIMALS);

                    // Ordering by Sequence decides which items a subtotal row covers and which
                    // amounts a cumulative markup sees; the caller's list is not reordered, only
                    // its items are changed.
                    foreach (PJDAddOn addOn in addOnPrefillList.OrderBy(a => a.Sequence))
                    {
                        // A subtotal row takes the rounded price and cost collected since the
                        // previous subtotal row, and then the group is reset; continue keeps the
                        // row out of both accumulators so its amount is never counted twice.
                        if (addOn.Type == (Int16)JCDAddOnType.subtotal)
                        {
                            addOn.Price = subTotals.RoundedPrice;
                            addOn.Cost = subTotals.RoundedCost;
                            subTotals.Reset();

                            continue;
                        }

                        // A cumulative markup bases its percent on the rounded total of all
                        // earlier non-subtotal items. Example: earlier items total 200.00 and
                        // Price_Percent is 10, so Price_Base becomes 200.00 and Price becomes
                        // 20.00. A markup without Cumulate keeps whatever Price and Cost it
                        // already holds.
                        if (addOn.Type == (Int16)JCDAddOnType.Markup && addOn.Cumulate == true)
                        {
                            addOn.Price_Base = totals.RoundedPrice;
                            addOn.Price = CalculatePercentAmount(addOn.Price_Base, addOn.Price_Percent);
                            addOn.Cost_Base = totals.RoundedCost;
                            addOn.Cost = CalculatePercentAmount(addOn.Cost_Base, addOn.Cost_Percent);
                        }
                        else if (addOn.Type == (Int16)JCDAddOnType.Modifier)
                        {
                            // Modifiers keep their amounts unchanged and only get their
                            // user-amount flags set; a zero or negative price or cost leaves the
                            // matching flag false.
                            addOn.User_Amount = addOn.Price > 0;
                            addOn.User_Cost_Amount = addOn.Cost > 0;
                        }

                        // Every non-subtotal item, including a markup just computed, feeds both
                        // accumulators, so a later cumulative markup compounds on earlier markups.
                        totals.IncrementPrice(addOn.Price);
                        totals.IncrementCost(addOn.Cost);

                        subTotals.IncrementPrice(addOn.Price);
                        subTotals.IncrementCost(addOn.Cost);
                    }

                    // Price and Cost are overwritten with their rounded values so the returned DTO
                    // carries DECIMALS-place figures.
                    totals.Price = totals.RoundedPrice;
                    totals.Cost = totals.RoundedCost;

                    return totals;
                }

                /// <summary>
                /// Calculates all totals and price for the pricingLineItemList and addOnLineItemList.
                /// This method uses the PJChangeRequestTotal to hold the totals.
                /// </summary>
                /// <param name="pricingLineItemList">Pricing line items to which price and cost will be calculated.</param>
                /// <param name="addOnLineItemList">Add-on items to which prices and costs will be calculated.</param>
                /// <param name="pricingMethod">Pricing method being used.</param>
                /// <param name="categoryUsage">Value indicating if Category is being used.</param>
                /// <param name="categoryList">List of categories with their respective accumulation.</param>
                /// <param name="costCodeList">List of cost codes with their respective accumulation.</param>
                /// <param name="totalEntity">PJChangeRequestTotal.</param>
                public void CalculateTotalsOnLineItems(IEnumerable<PJChangeRequestDetail> pricingLineItemList, IEnumerable<PJDAddOn> addOnLineItemList, Int16 pricingMethod, Boolean categoryUsage, IEnumerable<JCStandardCategoryThin> categoryList, IEnumerable<JCMCostCodeForExistenceCheck> costCodeList, PJChangeRequestTotal totalEntity)
                {
                    // Both subtotals skip subtotal rows (Type 2) and read Price/Cost for
                    // time-and-material or Total_Price/Total_Cost for any other method. These
                    // figures seed the accumulators below, and CalculateFinalTotals subtracts them
                    // back out to get the add-on amounts.
                    double priceSubtotal = CalculatePriceSubTotal(pricingLineItemList, pricingMethod);
                    double costSubtotal = CalculateCostSubTotal(pricingLineItemList, pricingMethod);

                    // Per-group accumulator for add-on subtotal rows; it is seeded with the
                    // line-item subtotal, so the first add-on subtotal row also covers the pricing
                    // lines.
                    var subTotals = new PJDAddOnTotalsDTO(DECIMALS, priceSubtotal, costSubtotal);
                    // Running total of line items plus every add-on processed so far; it is the
                    // base for cumulative markups and is handed to CalculateFinalTotals as the
                    // grand total.
                    var preMarkupCustomSubtotals = new PJDAddOnTotalsDTO(DECIMALS, priceSubtotal, costSubtotal);
                    
                    // Never incremented in the loop, so it keeps the line-item subtotal it was
                    // seeded with; that is the base for markups that select no cost bucket.
                    var totals = new PJDAddOnTotalsDTO(DECIMALS, priceSubtotal, costSubtotal);
                    // Splits the pricing lines into buckets once, before the loop, so bucket-based
                    // markups read fixed amounts that contain no add-on.
                    var priceEntity = new PriceEntity(pricingLineItemList, pricingMethod, categoryUsage, categoryList, costCodeList);

                    // addOnLineItemList must not be null, since OrderBy is called on it directly.
                    // Trace with a line-item subtotal of 1000.00: a 10% markup with no bucket
                    // selected gets base 1000.00 and price 100.00, and the running total becomes
                    // 1100.00. A following cumulative 5% markup then gets base 1100.00 and price
                    // 55.00, and a subtotal row after both shows 1155.00.
                    foreach (PJDAddOn addOnLineItem in addOnLineItemList.OrderBy(a => a.Sequence))
                    {
                        // Same subtotal handling as in CalculateAndPrefillAddOnTotals: the row
                        // takes the group's rounded amounts and stays out of the running totals.
                        if (addOnLineItem.Type == (Int16)JCDAddOnType.subtotal)
                        {
                            addOnLineItem.Price = subTotals.RoundedPrice;
                            addOnLineItem.Cost = subTotals.RoundedCost;
                            subTotals.Reset();

                            continue;
                        }

                        // Only markups are recalculated; other add-on types contribute the Price
                        // and Cost they already carry. The base is chosen by Cumulate first and
                        // then by the bucket flags, in CalculateBasePrice and CalculateBaseCost.
                        if (addOnLineItem.Type == (Int16)JCDAddOnType.Markup)
                        {
                            double basePrice = CalculateBasePrice(preMarkupCustomSubtotals.Price, totals.Price, addOnLineItem, priceEntity);
                            addOnLineItem.Price_Base = basePrice;
                            addOnLineItem.Price = CalculatePercentAmount(addOnLineItem.Price_Base, addOnLineItem.Price_Percent);
                            
                            double baseCost = CalculateBaseCost(preMarkupCustomSubtotals.Cost, totals.Cost, addOnLineItem, priceEntity);
                            addOnLineItem.Cost_Base = baseCost;
                            addOnLineItem.Cost = CalculatePercentAmount(addOnLineItem.Cost_Base, addOnLineItem.Cost_Percent);
                        }

                        // Adding each add-on's amount here is what lets a later cumulative markup
                        // include it.
                        preMarkupCustomSubtotals.IncrementPrice(addOnLineItem.Price);
                        preMarkupCustomSubtotals.IncrementCost(addOnLineItem.Cost);

                        subTotals.IncrementPrice(addOnLineItem.Price);
                        subTotals.IncrementCost(addOnLineItem.Cost);
                    }

                    // Runs after the add-on loop and writes Price and Cost only on the pricing
                    // lines' own subtotal rows; priceSubtotal and costSubtotal excluded those
                    // rows, so writing them afterwards leaves those two figures unchanged.
                    CalculatePricingLineItemsSubtotal(pricingLineItemList, pricingMethod);
                    // With a null totalEntity, the add-ons and pricing lines are still updated,
                    // but no totals are stored.
                    CalculateFinalTotals(preMarkupCustomSubtotals, priceSubtotal, costSubtotal, priceEntity, totalEntity);
                }

                /// <summary>
                /// Calculates the price or cost of a pricing or Add-on item based on priority
                /// unit amount * item qty if the unit amount and item qty are greater than 0
                /// unit amount * total qty if the unit amount and total qty are greater than 0.
                /// </summary>
                /// <param name="unitPriceOrCost">Unit price or cost of the item.</param>
                /// <param name="itemQuantity">Item quantity.</param>
                /// <param name="totalQuantity">Total quantity.</param>
                /// <returns>Calculated price or cost of the Line item (Add-On or pricing).</returns>
                public double CalculatePriceOrCost(double unitPriceOrCost, double itemQuantity, double totalQuantity)
                {
                    // Item quantity takes priority over total quantity, and each product is
                    // rounded to DECIMALS. Example: unit 12.5, item quantity 0 and total quantity
                    // 4 skip the first branch and return 50.00. A unit amount of zero or less
                    // gives 0 whatever the quantities.
                    if (unitPriceOrCost > 0 && itemQuantity > 0)
                        return AcctgMath.Round(unitPriceOrCost * itemQuantity, DECIMALS);

                    if (unitPriceOrCost > 0 && totalQuantity > 0)
                        return AcctgMath.Round(unitPriceOrCost * totalQuantity, DECIMALS);

                    return 0;
                }

                /// <summary>
                /// Calculates the percentage of the specified amount of a Add On.
                /// </summary>
                /// <param name="baseAmount">Total amount to calculate percentage from.</param>
                /// <param name="percent">Percentage amount to calculate 1 to 100.</param>
                /// <returns>Value representing the percentage amount to apply to a Add On.</returns>
                private static double CalculatePercentAmount(double baseAmount, double percent)
                {
                        // The percent is on a 0 to 100 scale, hence the 0.01 factor. Example: base
                        // 250.00 at 8 percent gives 20.00; a negative base or percent yields a
                        // negative amount.
                        return AcctgMath.Round(baseAmount * percent * 0.01, DECIMALS);
                }
                
                /// <summary>
                /// The totals argument already includes the line-item subtotal, so each add-on
                /// share is derived by subtraction. Example: totals.Price 1155.00 minus
                /// priceSubtotal 1000.00 gives a Total_Addon_Price of 155.00.
                /// </summary>
                private static void CalculateFinalTotals(PJDAddOnTotalsDTO totals, double priceSubtotal, double costSubtotal,
                        PriceEntity priceEntity, PJChangeRequestTotal totalEntity)
                {
                    // Null is accepted and simply stores nothing.
                    if (totalEntity == null)
                        return;
                    
                    totalEntity.Total_Price = totals.RoundedPrice;
                    totalEntity.Subtotal_Price = AcctgMath.Round(priceSubtotal, DECIMALS);
                    totalEntity.Total_Addon_Price = AcctgMath.Round(totals.Price - priceSubtotal, DECIMALS);
                    // Bucket figures come from PriceEntity and hold pricing-line amounts only,
                    // excluding every add-on.
                    totalEntity.Total_Material_Price = priceEntity.MaterialTotals.RoundedPrice;
                    totalEntity.Total_Labor_Price = priceEntity.LaborTotals.RoundedPrice;
                    totalEntity.Total_Equipment_Price = priceEntity.EquipmentTotals.RoundedPrice;
                    totalEntity.Total_Subcontract_Price = priceEntity.SubContractsTotals.RoundedPrice;
                    totalEntity.Total_Other_Price = priceEntity.OtherTotals.RoundedPrice;
                    totalEntity.Total_Overhead_Price = priceEntity.OverheadTotals.RoundedPrice;
                    
                    // Cost figures follow the same derivation as price: the grand total from the
                    // running accumulator, and the add-on share by subtraction of costSubtotal.
                    totalEntity.Total_Cost = totals.RoundedCost;
                    totalEntity.Subtotal_Cost = AcctgMath.Round(costSubtotal, DECIMALS);
                    totalEntity.Total_Addon_Cost = AcctgMath.Round(totals.Cost - costSubtotal, DECIMALS);
                    totalEntity.Total_Material_Cost = priceEntity.MaterialTotals.RoundedCost;
                    totalEntity.Total_Labor_Cost = priceEntity.LaborTotals.RoundedCost;
                    totalEntity.Total_Equipment_Cost = priceEntity.EquipmentTotals.RoundedCost;
                    totalEntity.Total_Subcontract_Cost = priceEntity.SubContractsTotals.RoundedCost;
                    totalEntity.Total_Other_Cost = priceEntity.OtherTotals.RoundedCost;
                    totalEntity.Total_Overhead_Cost = priceEntity.OverheadTotals.RoundedCost;
                }
                
                /// <summary>
                /// Fills each pricing-line subtotal row (Type 2) with the rounded sums of Price and
                /// Cost of the lines since the previous subtotal row, in Sequence order. Lump-sum
                /// pricing leaves these rows untouched, and every other method sums Price and Cost,
                /// not Total_Price or Total_Cost.
                /// </summary>
                private static void CalculatePricingLineItemsSubtotal(IEnumerable<PJChangeRequestDetail> pricingLineItemList,
                        Int16 pricingMethod)
                {
                        if (pricingMethod == (Int16)BilpLiteralsMD.PricingMethod.LumpSum)
                                return;
                        
                        var subTotals = new PJDAddOnTotalsDTO(DECIMALS);

                        foreach (PJChangeRequestDetail pricingLineItem in pricingLineItemList.OrderBy(p => p.Sequence))
                        {
                                // continue keeps the subtotal row's own amount out of the next
                                // group after the reset.
                                if (pricingLineItem.Type == 2) // type is subtotal
                                {
                                        pricingLineItem.Price = subTotals.RoundedPrice;
                                        pricingLineItem.Cost = subTotals.RoundedCost;
                                        subTotals.Reset();
                                        continue;
                                }

                                subTotals.IncrementPrice(pricingLineItem.Price);
                                subTotals.IncrementCost(pricingLineItem.Cost);
                        }
                }

                /// <summary>
                /// Sums cost over the non-subtotal lines, and an empty list gives 0.
                /// Time-and-material reads Cost, and every other method reads Total_Cost.
                /// </summary>
                private static double CalculateCostSubTotal(IEnumerable<PJChangeRequestDetail> pricingLineItemList, Int16 pricingMethod)
                {
                        return pricingLineItemList
                                .Where(p => p.Type != 2) // 2 is subtotal
                                .Sum(p => pricingMethod == (Int16)BilpLiteralsMD.PricingMethod.TimeAndMaterial 
                                        ? p.Cost 
                                        : p.Total_Cost);
                }

                /// <summary>
                /// Price counterpart of CalculateCostSubTotal: time-and-material reads Price, other
                /// methods read Total_Price.
                /// </summary>
                private static double CalculatePriceSubTotal(IEnumerable<PJChangeRequestDetail> pricingLineItemList, Int16 pricingMethod)
                {
                        return pricingLineItemList
                                .Where(p => p.Type != 2) // 2 is subtotal
                                .Sum(p => pricingMethod == (Int16)BilpLiteralsMD.PricingMethod.TimeAndMaterial 
                                        ? p.Price 
                                        : p.Total_Price);
                }
                
                /// <summary>
                /// Calculates the cost of a Base based on Cumulate Previous Changes, Use amounts In Add On and Non Normal Bill Markup.
                /// </summary>
                /// <param name="costTotal">Total cost amount of all Add Ons.</param>
                /// <param name="baseCostTotal">Total base amount of all Add Ons.</param>
                /// <param name="addOnLineItem">Contains Add On data to be used to obtain the Base.</param>
                /// <param name="priceEntity">Contains totals of the Add Ons.</param>
                /// <returns>Cost of the Base.</returns>
                private static Double CalculateBaseCost(Double costTotal, Double baseCostTotal, PJDAddOn addOnLineItem, PriceEntity priceEntity)
                {
                        // Rules are checked in order, and Cumulate wins over any bucket flag: it
                        // returns the running cost of line items plus earlier add-ons exactly as
                        // passed.
                        if (addOnLineItem.Cumulate == true)
                        {
                                return costTotal;
                        }

                        // With no bucket flag set, the base falls back to baseCostTotal, which the
                        // caller passes as the line-item cost subtotal.
                        if (HasAnyAmountTypeEnabled(addOnLineItem) == false)
                        {
                                return baseCostTotal;
                        }

                        // Otherwise the base is the sum of the selected buckets' raw costs,
                        // rounded once at the end. Example: Material cost 300.00 and Labor cost
                        // 200.00, with only those two flags set, give 500.00. Buckets hold pricing
                        // lines only, so a bucket-based markup never includes other add-ons.
                        var baseCost = 0d;
                        
                        if (addOnLineItem.Material)
                        {
                                baseCost += priceEntity.MaterialTotals.Cost;
                        }

                        if (addOnLineItem.Equipment)
                        {
                                baseCost += priceEntity.EquipmentTotals.Cost;
                        }

                        if (addOnLineItem.Labor)
                        {
                                baseCost += priceEntity.LaborTotals.Cost;
                        }

                        if (addOnLineItem.Subcontract)
                        {
                                baseCost += priceEntity.SubContractsTotals.Cost;
                        }

                        if (addOnLineItem.Overhead)
                        {
                                baseCost += priceEntity.OverheadTotals.Cost;
                        }

                        if (addOnLineItem.Other)
                        {
                                baseCost += priceEntity.OtherTotals.Cost;
                        }

                        return AcctgMath.Round(baseCost, DECIMALS);
                }

                /// <summary>
                /// Calculates the price of a Base based on Cumulate Previous Changes, Use amounts In Add On and Non Normal Bill Markup.
                /// </summary>
                /// <param name="priceTotal">Total price amount of all Add Ons.</param>
                /// <param name="basePriceTotal">Total base amount of all Add Ons.</param>
                /// <param name="addOnLineItem">Contains Add On data to be used to obtain the Base.</param>
                /// <param name="priceEntity">Contains totals of the Add Ons.</param>
                /// <returns>Price of the Base.</returns>
                private static Double CalculateBasePrice(Double priceTotal, Double basePriceTotal, PJDAddOn addOnLineItem, PriceEntity priceEntity)
                {
                        // Price counterpart of CalculateBaseCost with the same order of rules:
                        // Cumulate first, then the no-flag fallback to the line-item price
                        // subtotal, then the sum of the selected bucket prices.
                        if (addOnLineItem.Cumulate == true)
                        {
                                return priceTotal;
                        }
                        
                        if (HasAnyAmountTypeEnabled(addOnLineItem) == false)
                        {
                                return basePriceTotal;
                        }
                        
                        // Example: a markup with Equipment and Other set, Equipment price 120.40
                        // and Other price 79.60, gets a base of 200.00.
                        var basePrice = 0d;
                        
                        if (addOnLineItem.Material)
                        {
                                basePrice += priceEntity.MaterialTotals.Price;
                        }

                        if (addOnLineItem.Equipment)
                        {
                                basePrice += priceEntity.EquipmentTotals.Price;
                        }

                        if (addOnLineItem.Labor)
                        {
                                basePrice += priceEntity.LaborTotals.Price;
                        }

                        if (addOnLineItem.Subcontract)
                        {
                                basePrice += priceEntity.SubContractsTotals.Price;
                        }

                        if (addOnLineItem.Overhead)
                        {
                                basePrice += priceEntity.OverheadTotals.Price;
                        }

                        if (addOnLineItem.Other)
                        {
                                basePrice += priceEntity.OtherTotals.Price;
                        }

                        return AcctgMath.Round(basePrice, DECIMALS);
                }

                /// <summary>
                /// Verifies if any type amount is defined as True.
                /// </summary>
                /// <param name="addOnLineItem">Contains Add On data to be used to validate.</param>
                /// <returns>True if any amount type is enabled, otherwise false.</returns>
                private static Boolean HasAnyAmountTypeEnabled(PJDAddOn addOnLineItem)
                {
                        // True when at least one of the six bucket flags is set; these same six
                        // flags are the only ones the base calculations read.
                        return addOnLineItem.Material ||
                               addOnLineItem.Equipment ||
                               addOnLineItem.Labor ||
                               addOnLineItem.Subcontract ||
                               addOnLineItem.Overhead ||
                               addOnLineItem.Other;
                }

                /// <summary>
                /// Calculates all the totals from the Category or Cost Code by the pricing lines. Task or Modifiers. 
                /// </summary>
                private class PriceEntity
                {
                        /// <summary>
                        /// InitializeTotals must run first, because every calculation below assigns
                        /// into the DTOs it creates. Lump sum reads each line's per-bucket fields.
                        /// The other methods place a line in a bucket by matching it against
                        /// categories when categoryUsage is true, or against cost codes otherwise.
                        /// Only the list chosen by categoryUsage is read, so the other may be null,
                        /// and lump sum reads neither.
                        /// </summary>
                        public PriceEntity(IEnumerable<PJChangeRequestDetail> pricingLineItemList, Int16 pricingMethod, Boolean categoryUsage,
                                IEnumerable<JCStandardCategoryThin> categoryList, IEnumerable<JCMCostCodeForExistenceCheck> costCodeList)
                        {
                                InitializeTotals();

                                // Lump-sum sums run over every line, subtotal rows included, since
                                // no Type filter is applied here.
                                if (pricingMethod == (Int16)BilpLiteralsMD.PricingMethod.LumpSum)
                                {
                                        CalculatePriceForLumpSum(pricingLineItemList);
                                        CalculateCostForLumpSum(pricingLineItemList);
                                }
                                else
                                {
                                        if (categoryUsage)
                                        {
                                                // Categories are grouped by Accumulate_As so each
                                                // bucket gets its own list; ToDictionary meets no
                                                // duplicate key because GroupBy yields each key
                                                // once. Accumulate_As values outside the six
                                                // looked-up kinds are grouped but never read.
                                                Dictionary<Int16, List<JCStandardCategoryThin>> categoryByCostType = categoryList
                                                        .GroupBy(a => a.Accumulate_As)
                                                        .ToDictionary(g => g.Key, g => g.ToList());

                                                CalculatePriceForTimeAndMaterial(pricingLineItemList, categoryByCostType);
                                                CalculateCostForTimeAndMaterial(pricingLineItemList, categoryByCostType);
                                        }
                                        else
                                        {
                                                // Cost codes are grouped the same way, but a line
                                                // matches on its Extra and Cost_Code pair rather
                                                // than on Category.
                                                Dictionary<Int16, List<JCMCostCodeForExistenceCheck>> costCodeByCostType = costCodeList
                                                        .GroupBy(a => a.Accumulate_As)
                                                        .ToDictionary(g => g.Key, g => g.ToList());

                                                CalculatePriceForTimeAndMaterial(pricingLineItemList, costCodeByCostType);
                                                CalculateCostForTimeAndMaterial(pricingLineItemList, costCodeByCostType);
                                        }
                                }
                        }

                        /// <summary>
                        /// The base calculations read each bucket's raw Price and Cost and round
                        /// their sum, while CalculateFinalTotals reads the rounded values.
                        /// </summary>
                        public PJDAddOnTotalsDTO MaterialTotals { get; private set; }

                        public PJDAddOnTotalsDTO EquipmentTotals { get; private set; }

                        public PJDAddOnTotalsDTO LaborTotals { get; private set; }

                        public PJDAddOnTotalsDTO SubContractsTotals { get; private set; }

                        public PJDAddOnTotalsDTO OverheadTotals { get; private set; }

                        public PJDAddOnTotalsDTO OtherTotals { get; private set; }

                        /// <summary>
                        /// Gives every bucket its own accumulator at DECIMALS precision, so a
                        /// bucket that nothing matches keeps the values this constructor gives it.
                        /// </summary>
                        private void InitializeTotals()
                        {
                                MaterialTotals = new PJDAddOnTotalsDTO(DECIMALS);
                                EquipmentTotals = new PJDAddOnTotalsDTO(DECIMALS);
                                LaborTotals = new PJDAddOnTotalsDTO(DECIMALS);
                                SubContractsTotals = new PJDAddOnTotalsDTO(DECIMALS);
                                OverheadTotals = new PJDAddOnTotalsDTO(DECIMALS);
                                OtherTotals = new PJDAddOnTotalsDTO(DECIMALS);
                        }

                        /// <summary>
                        /// Each bucket price is the plain sum of the matching per-bucket field over
                        /// all lines, and an empty list gives 0.
                        /// </summary>
                        private void CalculatePriceForLumpSum(IEnumerable<PJChangeRequestDetail> pricingLineItemList)
                        {
                                MaterialTotals.Price = pricingLineItemList.Sum(p => p.Material_Price);
                                EquipmentTotals.Price = pricingLineItemList.Sum(p => p.Equipment_Price);
                                LaborTotals.Price = pricingLineItemList.Sum(p => p.Labor_Price);
                                SubContractsTotals.Price = pricingLineItemList.Sum(p => p.Subcontract_Price);
                                OverheadTotals.Price = pricingLineItemList.Sum(p => p.Overhead_Price);
                                OtherTotals.Price = pricingLineItemList.Sum(p => p.Other_Price);
                        }
                        
                        /// <summary>
                        /// Cost counterpart of CalculatePriceForLumpSum, reading each line's
                        /// per-bucket cost fields.
                        /// </summary>
                        private void CalculateCostForLumpSum(IEnumerable<PJChangeRequestDetail> pricingLineItemList)
                        {
                                MaterialTotals.Cost = pricingLineItemList.Sum(p => p.Material_Cost);
                                EquipmentTotals.Cost = pricingLineItemList.Sum(p => p.Equipment_Cost);
                                LaborTotals.Cost = pricingLineItemList.Sum(p => p.Labor_Cost);
                                SubContractsTotals.Cost = pricingLineItemList.Sum(p => p.Subcontract_Cost);
                                OverheadTotals.Cost = pricingLineItemList.Sum(p => p.Overhead_Cost);
                                OtherTotals.Cost = pricingLineItemList.Sum(p => p.Other_Cost);
                        }

                        /// <summary>
                        /// Plant feeds EquipmentTotals and Miscellaneous feeds OtherTotals; the
                        /// other four kinds go to the bucket of the same name.
                        /// </summary>
                        private void CalculatePriceForTimeAndMaterial(IEnumerable<PJChangeRequestDetail> pricingLineItemList,
                                Dictionary<Int16, List<JCStandardCategoryThin>> categoryByCostType)
                        {
                                MaterialTotals.Price = CalculatePriceTotal(pricingLineItemList, GetCategoryByCostType(categoryByCostType, JCMAccumulateAs.Material));
                                EquipmentTotals.Price = CalculatePriceTotal(pricingLineItemList, GetCategoryByCostType(categoryByCostType, JCMAccumulateAs.Plant));
                                LaborTotals.Price = CalculatePriceTotal(pricingLineItemList, GetCategoryByCostType(categoryByCostType, JCMAccumulateAs.Labor));
                                SubContractsTotals.Price = CalculatePriceTotal(pricingLineItemList, GetCategoryByCostType(categoryByCostType, JCMAccumulateAs.Subcontracts));
                                OverheadTotals.Price = CalculatePriceTotal(pricingLineItemList, GetCategoryByCostType(categoryByCostType, JCMAccumulateAs.Overhead));
                                OtherTotals.Price = CalculatePriceTotal(pricingLineItemList, GetCategoryByCostType(categoryByCostType, JCMAccumulateAs.Miscellaneous));
                        }
                        
                        /// <summary>
                        /// Same mapping as the category overload, with cost codes deciding each
                        /// line's bucket.
                        /// </summary>
                        private void CalculatePriceForTimeAndMaterial(IEnumerable<PJChangeRequestDetail> pricingLineItemList,
                                Dictionary<Int16, List<JCMCostCodeForExistenceCheck>> costCodeByCostType)
                        {
                                MaterialTotals.Price = CalculatePriceTotal(pricingLineItemList, GetCostCodeByCostType(costCodeByCostType, JCMAccumulateAs.Material));
                                EquipmentTotals.Price = CalculatePriceTotal(pricingLineItemList, GetCostCodeByCostType(costCodeByCostType, JCMAccumulateAs.Plant));
                                LaborTotals.Price = CalculatePriceTotal(pricingLineItemList, GetCostCodeByCostType(costCodeByCostType, JCMAccumulateAs.Labor));
                                SubContractsTotals.Price = CalculatePriceTotal(pricingLineItemList, GetCostCodeByCostType(costCodeByCostType, JCMAccumulateAs.Subcontracts));
                                OverheadTotals.Price = CalculatePriceTotal(pricingLineItemList, GetCostCodeByCostType(costCodeByCostType, JCMAccumulateAs.Overhead));
                                OtherTotals.Price = CalculatePriceTotal(pricingLineItemList, GetCostCodeByCostType(costCodeByCostType, JCMAccumulateAs.Miscellaneous));
                        }

                        /// <summary>
                        /// Each bucket's cost is the sum of Cost over the lines matched to its
                        /// categories.
                        /// </summary>
                        private void CalculateCostForTimeAndMaterial(IEnumerable<PJChangeRequestDetail> pricingLineItemList,
                                Dictionary<Int16, List<JCStandardCategoryThin>> categoryByCostType)
                        {
                                MaterialTotals.Cost = CalculateCostTotal(pricingLineItemList, GetCategoryByCostType(categoryByCostType, JCMAccumulateAs.Material));
                                EquipmentTotals.Cost = CalculateCostTotal(pricingLineItemList, GetCategoryByCostType(categoryByCostType, JCMAccumulateAs.Plant));
                                LaborTotals.Cost = CalculateCostTotal(pricingLineItemList, GetCategoryByCostType(categoryByCostType, JCMAccumulateAs.Labor));
                                SubContractsTotals.Cost = CalculateCostTotal(pricingLineItemList, GetCategoryByCostType(categoryByCostType, JCMAccumulateAs.Subcontracts));
                                OverheadTotals.Cost = CalculateCostTotal(pricingLineItemList, GetCategoryByCostType(categoryByCostType, JCMAccumulateAs.Overhead));
                                OtherTotals.Cost = CalculateCostTotal(pricingLineItemList, GetCategoryByCostType(categoryByCostType, JCMAccumulateAs.Miscellaneous));
                        }

                        /// <summary>
                        /// Each bucket's cost is the sum of Cost over the lines matched to its cost
                        /// codes.
                        /// </summary>
                        private void CalculateCostForTimeAndMaterial(IEnumerable<PJChangeRequestDetail> pricingLineItemList,
                                Dictionary<Int16, List<JCMCostCodeForExistenceCheck>> costCodeByCostType)
                        {
                                MaterialTotals.Cost = CalculateCostTotal(pricingLineItemList, GetCostCodeByCostType(costCodeByCostType, JCMAccumulateAs.Material));
                                EquipmentTotals.Cost = CalculateCostTotal(pricingLineItemList, GetCostCodeByCostType(costCodeByCostType, JCMAccumulateAs.Plant));
                                LaborTotals.Cost = CalculateCostTotal(pricingLineItemList, GetCostCodeByCostType(costCodeByCostType, JCMAccumulateAs.Labor));
                                SubContractsTotals.Cost = CalculateCostTotal(pricingLineItemList, GetCostCodeByCostType(costCodeByCostType, JCMAccumulateAs.Subcontracts));
                                OverheadTotals.Cost = CalculateCostTotal(pricingLineItemList, GetCostCodeByCostType(costCodeByCostType, JCMAccumulateAs.Overhead));
                                OtherTotals.Cost = CalculateCostTotal(pricingLineItemList, GetCostCodeByCostType(costCodeByCostType, JCMAccumulateAs.Miscellaneous));
                        }

                        /// <summary>
                        /// Sums Price over the lines that join to this bucket's categories, and an
                        /// empty category list gives 0.
                        /// </summary>
                        private Double CalculatePriceTotal(IEnumerable<PJChangeRequestDetail> pricingLineItemList,
                                IList<JCStandardCategoryThin> categoryList)
                        {
                                return MatchByCostCodeAndCategory(pricingLineItemList, categoryList)
                                        .Sum(p => p.Price);
                        }
                        
                        private Double CalculatePriceTotal(IEnumerable<PJChangeRequestDetail> pricingLineItemList,
                                IList<JCMCostCodeForExistenceCheck> costCodeList)
                        {
                                return MatchByCostCodeAndCategory(pricingLineItemList, costCodeList)
                                        .Sum(p => p.Price);
                        }

                        private Double CalculateCostTotal(IEnumerable<PJChangeRequestDetail> pricingLineItemList,
                                IList<JCStandardCategoryThin> categoryList)
                        {
                                return MatchByCostCodeAndCategory(pricingLineItemList, categoryList)
                                        .Sum(p => p.Cost);
                        }

                        private Double CalculateCostTotal(IEnumerable<PJChangeRequestDetail> pricingLineItemList,
                                IList<JCMCostCodeForExistenceCheck> costCodeList)
                        {
                                return MatchByCostCodeAndCategory(pricingLineItemList, costCodeList)
                                        .Sum(p => p.Cost);
                        }

                        /// <summary>
                        /// Inner join on Category: a line with no matching category is left out. A
                        /// line whose category appears more than once in the list is returned once
                        /// per match, so its amount is summed that many times. The anonymous-type
                        /// keys compare by value.
                        /// </summary>
                        private IEnumerable<PJChangeRequestDetail> MatchByCostCodeAndCategory(IEnumerable<PJChangeRequestDetail> pricingLineItemList,
                                IList<JCStandardCategoryThin> categoryList)
                        {
                                return pricingLineItemList.Join(categoryList,
                                        pricingLineItem => new { pricingLineItem.Category },
                                        category => new { category.Category },
                                        (pricingLineItem, accumulateAs) => pricingLineItem);
                        }
                        
                        /// <summary>
                        /// Same join keyed on the Extra and Cost_Code pair; both parts must be
                        /// equal for a line to match.
                        /// </summary>
                        private IEnumerable<PJChangeRequestDetail> MatchByCostCodeAndCategory(IEnumerable<PJChangeRequestDetail> pricingLineItemList,
                                IList<JCMCostCodeForExistenceCheck> costCodeList)
                        {
                                return pricingLineItemList.Join(costCodeList,
                                        pricingLineItem => new { pricingLineItem.Extra, pricingLineItem.Cost_Code },
                                        category => new { category.Extra, category.Cost_Code },
                                        (pricingLineItem, accumulateAs) => pricingLineItem);
                        }

                        /// <summary>
                        /// A bucket with no categories yields an empty list rather than a
                        /// KeyNotFoundException, so its totals come out as 0.
                        /// </summary>
                        private IList<JCStandardCategoryThin> GetCategoryByCostType(Dictionary<Int16, List<JCStandardCategoryThin>> categoryByCostType,
                                JCMAccumulateAs accumulateAs)
                        {
                                if (categoryByCostType.ContainsKey((short)accumulateAs))
                                        return categoryByCostType[(short)accumulateAs];
                                
                                return new List<JCStandardCategoryThin>();
                        }
                        
                        /// <summary>
                        /// Same empty-list fallback for cost codes, giving a zero total for an
                        /// unmatched bucket.
                        /// </summary>
                        private IList<JCMCostCodeForExistenceCheck> GetCostCodeByCostType(Dictionary<Int16, List<JCMCostCodeForExistenceCheck>> costCodeByCostType,
                                JCMAccumulateAs accumulateAs)
                        {
                                if (costCodeByCostType.ContainsKey((short)accumulateAs))
                                        return costCodeByCostType[(short)accumulateAs];
                                
                                return new List<JCMCostCodeForExistenceCheck>();
                        }
                }
        }
}
