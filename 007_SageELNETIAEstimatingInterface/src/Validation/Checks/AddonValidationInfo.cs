using System;
using System.Xml;

namespace Sage.ELNETIA.EstimatingInterface.Validation.Checks
{
	/// <summary>
	/// EstAddon class.
	/// </summary>
	public class EstAddon
	{
		/// <summary>
		/// Construct an Est Addon from an Xml node.
		/// </summary>
		/// <param name="estAddonNode">The XML node.</param>
		internal EstAddon(XmlNode estAddonNode)
		{
			Number = Convert.ToInt32(((XmlAttribute)estAddonNode.Attributes.GetNamedItem("Number"))?.Value ?? string.Empty);
			Description = ((XmlAttribute)estAddonNode.Attributes.GetNamedItem("Description"))?.Value ?? string.Empty;
			CostBasis = ((XmlAttribute)estAddonNode.Attributes.GetNamedItem("CostBasis"))?.Value ?? string.Empty;
			Amount = Convert.ToDouble(((XmlAttribute)estAddonNode.Attributes.GetNamedItem("Amount"))?.Value ?? string.Empty);
			JobCostPhase = ((XmlAttribute)estAddonNode.Attributes.GetNamedItem("JobCostPhase"))?.Value ?? string.Empty;
			JobCostCategory = ((XmlAttribute)estAddonNode.Attributes.GetNamedItem("JobCostCategory"))?.Value ?? string.Empty;
		}

		/// <summary>
		/// Add on number.
		/// </summary>
		internal int Number { get; }

		/// <summary>
		/// Description.
		/// </summary>
		internal string Description { get; }

		/// <summary>
		/// Cost basis.
		/// </summary>
		internal string CostBasis { get; }

		/// <summary>
		/// Amount
		/// </summary>
		internal double Amount { get; }

		/// <summary>
		/// Job Cost Phase.
		/// </summary>
		internal string JobCostPhase { get; set; }

		/// <summary>
		/// Job Cost Category.
		/// </summary>
		internal string JobCostCategory { get; set; }
	}


	/// <summary>
	/// This class provides a mechanism to interact with validation checks for Addon validation.
	/// </summary>
	internal class AddonValidationInfo : BaseValidationInfo
	{
		#region Public Methods
		private EstAddon m_addon;

		/// <summary>
		/// AddonValidationInfo constructor.
		/// </summary>
		/// <param name="addonNode">Xml AddonNode to wrap.</param>
		public AddonValidationInfo(XmlNode addonNode)
		{
			m_addon = new EstAddon(addonNode);
			// The phase is read from the JobCostCode attribute, not from JobCostPhase, and it is
			// trimmed, while EstAddon keeps its own untrimmed copies.
			JobCostPhase = ((XmlAttribute)addonNode.Attributes.GetNamedItem("JobCostCode"))?.Value.Trim() ?? string.Empty;
			JobCostCategory = ((XmlAttribute)addonNode.Attributes.GetNamedItem("JobCostCategory"))?.Value.Trim()
			                  ?? string.Empty;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// EstAddon Accessor
		/// </summary>
		public EstAddon Addon => m_addon;

		/// <summary>
		/// JobCost description for current addon.
		/// </summary>
		public override string Description => m_addon?.Description;

		/// <summary>
		/// JobCost phase for current addon.
		/// </summary>
		protected override string DoJobCostPhase
		{
			// These accessors dereference Addon without a null guard, although the setters do
			// check for null.
			get => Addon.JobCostPhase;
			set
			{
				if (Addon != null)
				{
					Addon.JobCostPhase = value;
				}
			}
		}

		/// <summary>
		/// JobCost category for current addon.
		/// </summary>
		protected override string DoJobCostCategory
		{
			get => Addon.JobCostCategory;

			set
			{
				if (Addon != null)
				{
					Addon.JobCostCategory = value;
				}
			}
		}

		/// <summary>
		/// Amount property for current addon.
		/// </summary>
		protected override double DoCategoryAmount => m_addon.Amount;

		/// <summary>
		/// Quantity property for current addon.
		/// </summary>
		protected override double DoCategoryQuantity => 0.0;

		#endregion
	}
}
