namespace VelraZo.AatrixIntegration.AUF_Records
{
	using System.Text;

	/// <summary>
	/// This is the AUF structure implementation of the payroll item map record (PIM).
	/// 
	/// The PIM record is used by the assembler to identify wages and taxes that get reported to government agencies.  IMPORTANT - each payroll system vendor has been assigned a range of special numbers that they can use for their unique PIM Numbers that won't conflict with any other vendors who integrate with AATRIX.  Please don't use a PIM Number outside of your assigned range, or else you risk your PIM Numbers conflicting with the PIM Numbers assigned by another payroll vendor.
	/// </summary>
	public class PIM
	{
		/// <summary>
		/// Every field starts empty, so any setter left uncalled produces an empty field in
		/// GetRecord.
		/// </summary>
		private string _title = string.Empty;
		private string _PIM_ID = string.Empty;
		private string _description = string.Empty;
		private string _taxType = string.Empty; // Same as PIM_ID
		private string _state = string.Empty;
		private string _W2Locality = string.Empty; // W-2 local government indicator
		private string _accountNumber = string.Empty;
		private string _internalId = string.Empty;

		/// <summary>
		/// This method instantiates a PIM record object with the title and PIM_ID.
		/// </summary>
		/// <param name="title">descriptive of the data (ex. Earned Income Credit, Food Allowance, Taxable Federal Unemployment Wages)</param>
		/// <param name="PIM_ID">non-decimal number</param>
		public PIM(string title, int PIM_ID)
		{
			// A null title is kept as null, and GetRecord then writes it as an empty field.
			this._title = title;
			this._PIM_ID = PIM_ID.ToString();
			// By default the description copies the title and the tax type copies the id.
			// SetDescription and SetTaxType overwrite these values.
			this._description = this._title;
			// For example, PIM("Tips", 42) with no setters called has tax type "42".
			this._taxType = this._PIM_ID;
		}

		/// <summary>
		/// This method allows you add a description of the data.
		/// </summary>
		/// <param name="description">optional description</param>
		public void SetDescription(string description)
		{
			// Calling this after construction replaces the title-based default.
			this._description = description;
		}

		/// <summary>
		/// This method allows you provide the tax type of data.
		/// </summary>
		/// <param name="taxType">non-decimal value used to identify what taxable type the PIM is categorized as</param>
		public void SetTaxType(int taxType)
		{
			// Calling this replaces the default that was copied from PIM_ID.
			this._taxType = taxType.ToString();
		}

		/// <summary>
		/// This method allows you provide the state the data is associated with.
		/// </summary>
		/// <param name="state">two character code (optional)</param>
		public void SetState(string state)
		{
			// The value is stored without any check on its length.
			this._state = state;
		}

		/// <summary>
		/// This method allows you provide the local government of the data - if applicable.
		/// </summary>
		/// <param name="locality">
		/// optional W-2 local government indicator code, associated with only PIM's that will be used
		/// when the data will be associated with a Local Government.
		/// </param>
		public void SetW2Locality(string locality)
		{
			// The value is stored as given. Null is written as an empty field.
			this._W2Locality = locality;
		}

		/// <summary>
		/// This method allows you provide the account number of the data entry.
		/// </summary>
		/// <param name="accountNumber">optional string use for any type of identifier</param>
		public void SetAccountNumber(string accountNumber)
		{
			// The value is stored as given. Null is written as an empty field.
			this._accountNumber = accountNumber;
		}

		/// <summary>
		/// This method allows you provide an internal ID for the data entry.
		/// </summary>
		/// <param name="internalId">optional ID</param>
		public void SetInternalId(string internalId)
		{
			// The value is stored as given. Null is written as an empty field.
			this._internalId = internalId;
		}

		/// <summary>
		/// This method gets a record representing the AUF 'PIM' record.
		/// </summary>
		/// <returns><see cref="string"/>A 'PIM' record based upon the data previously contained within this object.</returns>
		public string GetRecord()
		{
			// This builds nine tab-separated fields in a fixed order with no trailing tab. For
			// example, PIM("Tips", 42) gives "PIM\tTips\t42\tTips\t42\t\t\t\t".
			StringBuilder aufRecord = new StringBuilder();
			aufRecord.Append("PIM\t");
			aufRecord.Append(this._title + "\t");
			aufRecord.Append(this._PIM_ID + "\t");
			aufRecord.Append(this._description + "\t");
			aufRecord.Append(this._taxType + "\t");
			aufRecord.Append(this._state + "\t");
			aufRecord.Append(this._W2Locality + "\t");
			aufRecord.Append(this._accountNumber + "\t");
			// The internal id is the last field, so an empty id leaves the record ending in a tab.
			aufRecord.Append(this._internalId);

			return aufRecord.ToString();
		}
	}
}
