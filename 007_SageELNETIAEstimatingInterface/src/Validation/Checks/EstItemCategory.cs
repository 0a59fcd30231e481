/*
 * Holds one cost category of an estimate item, parsed from a Category XML element, with absent
 * attributes becoming empty strings or zero; only JobCostPhase and JobCostCategory can change
 * after construction.
 */
namespace Sage.ELNETIA.EstimatingInterface.Validation.Checks
{
	using System;
	using System.Xml;

	/// <summary>
	/// The <c>EstItemCategory</c> defines a part of an item for a givem estimate.
	/// </summary>
	internal class EstItemCategory
	{
		internal EstItemCategory(XmlNode categoryNode)
		{
			Code = categoryNode.Attributes["Code"]?.Value ?? string.Empty;
			Description = categoryNode.Attributes["Description"]?.Value ?? string.Empty;
			// The ?. skips the whole Value.Trim() chain, so a missing attribute gives an empty
			// string and a present one is trimmed.
			JobCostPhase = categoryNode.Attributes["JobCostCode"]?.Value.Trim() ?? string.Empty;
			JobCostCategory = categoryNode.Attributes["JobCostCategory"]?.Value.Trim() ?? string.Empty;
			// CategoryUnitDescriptionCheck reads "O" as order unit and quantity, "T" as the item's
			// takeoff values, and "N" as no quantity.
			UnitToJobCost = categoryNode.Attributes["UnitToJobCost"]?.Value ?? string.Empty;
			OrderQuantity = Convert.ToDouble(categoryNode.Attributes["OrderQuantity"]?.Value ?? "0.0");
			OrderUnit = categoryNode.Attributes["OrderUnit"]?.Value ?? string.Empty;
			Amount = Convert.ToDouble(categoryNode.Attributes["Amount"]?.Value ?? "0.0");
		}

		internal string Code { get; }
		internal string Description { get; }
		internal string JobCostPhase { get; set; }
		internal string JobCostCategory { get; set; }
		internal string UnitToJobCost { get; }
		internal double OrderQuantity { get; }
		internal string OrderUnit { get; }
		internal double Amount { get; }
    }
}
