/*
 * Builds one estimate item from an XML element. Each attribute it reads becomes a read-only
 * property, and an absent attribute falls back to an empty string or zero. Each nested
 * Categories/Category element becomes an EstItemCategory, kept in document order. The validation
 * checks read these values, such as the takeoff unit and quantity when a category's UnitToJobCost
 * is "T".
 */
namespace Sage.ELNETIA.EstimatingInterface.Validation.Checks
{
	using System;
	using System.Collections.Generic;
	using System.Xml;

	/// <summary>
	/// The class <c>EstItem</c> defines information about an item in
	/// an estimate.
	/// </summary>

	public class EstItem
	{
		internal EstItem(XmlNode itemNode)
		{
			PhaseCode = itemNode.Attributes["Phase"]?.Value ?? string.Empty;
			ItemCode = itemNode.Attributes["Item"]?.Value ?? string.Empty;

			// This is hack for a deprecated format for representing unassigned item codes.
			if (ItemCode == "|")
			{
				// A bare "|" item code is replaced with "---", so validation error rows show "---"
				// in their Phase_Item text.
				ItemCode = "---";
			}

			Description = itemNode.Attributes["Description"]?.Value ?? string.Empty;
			TakeoffQuantity = Convert.ToDouble(itemNode.Attributes["TakeoffQuantity"]?.Value ?? "0.0");
			TakeoffUnit = itemNode.Attributes["TakeoffUnit"]?.Value ?? string.Empty;
			JobCostCode = itemNode.Attributes["CostCode"]?.Value ?? string.Empty;
			VendorName = itemNode.Attributes["VendorName"]?.Value ?? string.Empty;
			VendorId = itemNode.Attributes["VendorId"]?.Value ?? string.Empty;
			Notes = itemNode.Attributes["Notes"]?.Value ?? string.Empty;

			XmlNodeList nodes = itemNode.SelectNodes("Categories/Category");

			foreach (XmlNode categoryNode in nodes)
			{
				Categories.Add(new EstItemCategory(categoryNode));
			}
		}

		internal string PhaseCode { get; }
		internal string ItemCode { get; }
		internal string Description { get; }
		internal double TakeoffQuantity { get; }
		internal string TakeoffUnit { get; }
		internal string JobCostCode { get; }
		internal string VendorName { get; }
		internal string VendorId { get; }
		internal string Notes { get; }
		internal List<EstItemCategory> Categories { get; } = new List<EstItemCategory>();
	}

}
