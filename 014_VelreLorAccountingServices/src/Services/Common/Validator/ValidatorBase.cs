using System.Collections.Generic;

namespace VelreLor.AccountingServices.Services.Common.Validator
{
	/// <summary>
	/// Abstract base validator that uses primitive validation rules.
	/// </summary>
	/// <typeparam name="TEntity">
	/// Entity for event of type <see cref="TEntity"/>
	///  <remarks>
	/// Uses primitive validation rules. Typically used when you do not have access to metadata via the model.
	/// </remarks>
	/// </typeparam>
	public abstract class ValidatorBase<TEntity>
	{
		/// <summary>
		/// Gets or sets list of validation rules.
		/// </summary>
		protected List<ValidatorRule<TEntity>> Rules { get; set; }

		/// <summary>
		/// Validates business entity.
		/// </summary>
		/// <param name="ValidatorBase">required - The business entity to be validated.</param>
		/// <returns><c>true</c> if the business entity is valid, otherwise <c>false</c>.</returns>
		public abstract bool IsValid(TEntity ValidatorBase);

		/// <summary>
		/// Base constructor.
		/// </summary>
		protected ValidatorBase()
		{
		}
	}
}
