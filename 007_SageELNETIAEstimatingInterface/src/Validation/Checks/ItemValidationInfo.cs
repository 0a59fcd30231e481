using System;
using System.Xml;

namespace Sage.ELNETIA.EstimatingInterface.Validation.Checks
{
	/// <summary>
	/// This class provides a mechanism to interact with validation checks for Item validation.
	/// </summary>
	internal class ItemValidationInfo : BaseValidationInfo
	{
		#region Public Methods
		private EstItem m_estItem = null;

		/// <summary>
		/// ItemValidationInfo constructor.
		/// </summary>
		/// <param name="itemNode">Xml Item node to wrap.</param>
		public ItemValidationInfo(XmlNode itemNode)
		{
			m_estItem = new EstItem(itemNode);
			
			// A missing Extra attribute becomes an empty string, and surrounding whitespace is
			// trimmed before the value is used for lookups.
			string extra = ((XmlAttribute)itemNode.Attributes.GetNamedItem("Extra"))?.Value.Trim() ?? string.Empty;
			JCExtra = extra;
			// OriginalJCExtra keeps the value as read, so later changes to JCExtra can be compared
			// against it.
			OriginalJCExtra = extra;
			JCExtraDescription = ((XmlAttribute)itemNode.Attributes.GetNamedItem("ExtraDescription"))?.Value.Trim()
			                     ?? string.Empty;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// EstItem Accessor
		/// </summary>
		public EstItem Item => m_estItem;

		/// <summary>
		/// JobCost description for current item category.
		/// </summary>
		public override string Description => ValidState() ? m_estItem.Categories[JobCostIndex].Description : null;

		/// <summary>
		/// JobCost phase for current item category.
		/// </summary>
		protected override string DoJobCostPhase
		{
			// A JobCostIndex outside 0..Count-1 reads as null and writes are dropped, so callers
			// must set JobCostIndex before using these accessors.
			get => ValidState() ? m_estItem.Categories[JobCostIndex].JobCostPhase : null;
			set
			{
				if (ValidState())
				{
					m_estItem.Categories[JobCostIndex].JobCostPhase = value;
				}
			}
		}

		///<summary>
		/// JobCost category for current item category.
		///</summary>
		protected override string DoJobCostCategory
		{
			get => ValidState() ? m_estItem.Categories[JobCostIndex].JobCostCategory : null;
			set
			{
				if (ValidState())
				{
					Item.Categories[JobCostIndex].JobCostCategory = value;
				}
			}
		}

		///<summary>
		/// JobCostIndex count for current item category.
		///</summary>
		public override int JobCostIndexCount => Item?.Categories.Count ?? 0;

		///<summary>
		/// Returns quantity determined by category's UnitToJobCost property.
		///</summary>
		protected override double DoCategoryQuantity
		{
			get
			{
				double value = 0.0;
				// An UnitToJobCost value other than N, O or T falls through and yields 0.0, just
				// as "N" does.
				switch (Item.Categories[JobCostIndex].UnitToJobCost)
				{
					case "N":
						value = 0.0;
						break;
					case "O":
						// "O" takes the order quantity of the current category, while "T" takes
						// the take-off quantity of the item shared by every category.
						value = Item.Categories[JobCostIndex].OrderQuantity;
						break;
					case "T":
						value = Item.TakeoffQuantity;
						break;
				}
				return value;
			}
		}

		/// <summary>
		/// Amount property for current item category.
		/// </summary>
		protected override double DoCategoryAmount => Item.Categories[JobCostIndex].Amount;

		#endregion

		#region Protected Methods

		/// <summary>
		/// This method is called to validate internal state.
		/// </summary>
		/// <returns></returns>
		protected bool ValidState()
		{
			// JobCostIndex is valid only when it lies in the range 0..JobCostIndexCount-1, so an
			// item with no categories is never valid.
			if (m_estItem == null || JobCostIndex < 0 || JobCostIndex >= JobCostIndexCount)
			{
				return false;
			}
			return true;
		}

		#endregion
	}
}
