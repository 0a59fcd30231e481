namespace VelraZo.AatrixIntegration
{
	/// <summary>
	/// Company and contact details of the user.
	/// </summary>
	public struct UserInfo
	{
		/// <summary>
		/// Employer identification number.
		/// </summary>
		public string Ein { get; set; }

		/// <summary>
		/// Name of the company.
		/// </summary>
		public string CompanyName { get; set; }

		/// <summary>
		/// Street address of the company.
		/// </summary>
		public string CompanyAddress { get; set; }

		/// <summary>
		/// City of the company.
		/// </summary>
		public string CompanyCity { get; set; }

		/// <summary>
		/// State of the company.
		/// </summary>
		public string CompanyState { get; set; }

		/// <summary>
		/// ZIP code of the company.
		/// </summary>
		public string CompanyZip { get; set; }

		/// <summary>
		/// Phone number of the company.
		/// </summary>
		public string CompanyPhone { get; set; }

		/// <summary>
		/// First name of the contact.
		/// </summary>
		public string ContactFirstName { get; set; }

		/// <summary>
		/// Last name of the contact.
		/// </summary>
		public string ContactLastName { get; set; }

		/// <summary>
		/// E-mail address of the contact.
		/// </summary>
		public string ContactEmail { get; set; }

		/// <summary>
		/// Identifier of the customer.
		/// </summary>
		public string CustomerIdentifier { get; set; }
	}
}
