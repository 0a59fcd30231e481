namespace Sage.ELNETIA.EstimatingInterface.Validation.Checks
{
	using System;
	using System.Data;
	using System.Globalization;
	using Sage.Business.ELNETIA;

	/// <summary>
	/// The class <c>BaseValidationInfo</c> defines an abstraction
	/// that contains common data between an Item and an Addon.
	/// </summary>

	internal abstract class BaseValidationInfo
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BaseValidationInfo"/> class.
		/// </summary>

		public BaseValidationInfo()
		{
		}

		/// <summary>
		/// Description for item or addon.
		/// </summary>
		/// <value>The description.</value>

		public abstract string Description { get; } 

		/// <summary>
		/// Provides the job cost's phase for this info.
		/// </summary>
		/// <value>The job cost's phase value.</value>

		protected abstract string DoJobCostPhase { get; set; }

		/// <summary>
		/// Does the get/set of job cost category.
		/// </summary>
		/// <value>The job cost category value.</value>

		protected abstract string DoJobCostCategory { get; set; }

		/// <summary>
		/// Abstraction of amount: on items is computed and on
		/// addons is a internal value.
		/// </summary>
		/// <value>A double number representing an amount.</value>

		protected abstract double DoCategoryAmount { get; }

		/// <summary>
		/// Gets the category's quantity.
		/// </summary>
		/// <value>The category quantity value.</value>

		protected abstract double DoCategoryQuantity { get; }

		Sage.Business.ELNETIA.FormattingService m_formattingSvc = new FormattingService();
		string m_jcExtra = string.Empty;
		string m_originalJcExtra = string.Empty;
		string m_jcExtraDescription = string.Empty;
		/// <summary>
		/// Starts at 1; CategoryUnitDescriptionCheck sets it to each category's zero-based index
		/// before checking that category.
		/// </summary>
		int m_jcIndex = 1;
		bool m_didChange;

		/// <summary>
		/// Gets the cost code phase (category) where the information
		/// should be exported.
		/// </summary>
		/// <value>The cost code phase for job.</value>

		public string JobCostPhase
		{
			get
			{
				string costCodePhase = DoJobCostPhase;

				if (!string.IsNullOrEmpty(costCodePhase))
				{
					// The formatting result is thrown away and data errors are ignored, so the
					// value returned is only the trimmed phase.
					costCodePhase = costCodePhase.Trim();
					try
					{
						m_formattingSvc.FormatText(
							18,
							0,
							costCodePhase);
					}
					catch (DataException)
					{
					}

					return costCodePhase;
				}
				else
				{
					return "";
				}

			}

			set
			{
				// The comparison is case-sensitive, so a change only in letter case still sets
				// DidChange.
				if (string.Compare(DoJobCostPhase, value,
					false, CultureInfo.CurrentCulture) != 0)
				{
					m_didChange = true;
				}

				DoJobCostPhase = value;
			}
		}

		/// <summary>
		/// Gets the cost code category where the information should be
		/// exported.
		/// </summary>
		/// <value>The cost code category for job.</value>

		public string JobCostCategory
		{
			get
			{
				string costCodeCategory = DoJobCostCategory;

				if (!string.IsNullOrEmpty(costCodeCategory))
					return costCodeCategory.Trim();
				else
					return "";
			}

			set
			{
				if (string.Compare(DoJobCostCategory, value,
					false, CultureInfo.CurrentCulture) != 0)
				{
					m_didChange = true;
				}

				DoJobCostCategory = value;
			}
		}

		/// <summary>
		/// Gets the amount.
		/// </summary>
		/// <value>The amount.</value>

		public double CategoryAmount
		{
			get { return DoCategoryAmount; }
		}

		/// <summary>
		/// Gets the category quantity value.
		/// </summary>
		/// <value>The category quantity.</value>

		public double CategoryQuantity
		{
			get { return DoCategoryQuantity; }
		}

		/// <summary>
		/// Gets or sets the index of the job cost.
		/// </summary>
		/// <value>The index of the job cost.</value>

		public int JobCostIndex
		{
			get { return m_jcIndex; }
			set { m_jcIndex = value; }
		}

		/// <summary>
		/// Gets or sets the JC extra.
		/// </summary>
		/// <value>The value of the jc extra.</value>

		public string JCExtra
		{
			get { return m_jcExtra; }
			set { m_jcExtra = value; }
		}

		/// <summary>
		/// Gets or sets the original JC extra.
		/// </summary>
		/// <value>The original JC extra.</value>

		public string OriginalJCExtra
		{
			get { return m_originalJcExtra; }
			protected set { m_originalJcExtra = value; }
		}
		/// <summary>
		/// Gets or sets the JC extra description.
		/// </summary>
		/// <value>The jc extra description.</value>

		public string JCExtraDescription
		{
			get { return m_jcExtraDescription; }
			set { m_jcExtraDescription = value; }
		}

		/// <summary>
		/// Gets the job cost index count.
		/// </summary>
		/// <value>The job cost index count.</value>

		public virtual int JobCostIndexCount
		{
			// The default is a single job cost entry; derived types with several categories can
			// override it.
			get { return 1; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance did change.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance did change; otherwise, <c>false</c>.
		///   </value>

		public bool DidChange
		{
			get { return m_didChange; }
		}

		/// <summary>
		/// Forces the did change.
		/// </summary>
		/// <param name="forceValue">if set to <c>true</c> [force value].</param>

		internal void ForceDidChange(bool forceValue)
		{
			// Can also clear the flag when called with false.
			m_didChange = forceValue;
		}
	}
}
