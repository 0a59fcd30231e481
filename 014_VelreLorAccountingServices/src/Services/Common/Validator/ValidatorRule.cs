using System;

namespace VelreLor.AccountingServices.Services.Common.Validator
{
	/// <summary>
	/// Uses primitive validation rules.
	/// </summary>
	public class ValidatorRule<TEntity>
	{
		/// <summary>
		/// Gets or sets the message.
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		/// Gets or sets the test.
		/// </summary>
		public Func<TEntity, bool> Test { get; set; }
	}
}
