using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Interfaces.Helpers;

namespace VelreLor.AccountingServices.Helpers
{
	/// <summary>
	/// Sage300 2018.5 Continuous Integration
	/// Mapper class to map between PJFRPayrollTimeFull and PRTransaction entities.
	/// </summary>
	public class PJFRSendToPayrollMapper : IPJFRSendToPayrollMapper
	{
		/// <summary>
		/// Converts PJFRPayrollTimeFull entity object to PRTransaction entity objects.
		/// </summary>
		/// <param name="entity">The <see cref="PJFRPayrollTimeFull"/> object to convert</param>
		/// <param name="beginDate">Begin date</param>
		/// <param name="endDate">End date</param>
		/// <returns>A resulting <see cref="PRTransaction"/> object</returns>
		public PRTransaction MapToPRTransaction(PJFRPayrollTimeFull entity, DateTime? beginDate, DateTime? endDate)
		{
			// Both the payroll time and the field report context are dereferenced below, so either
			// being null is rejected up front; Employee is read without a check and must be set.
			if (entity?.PayrollTime is null || entity.FieldReportParentContext is null)
			{
				throw new ArgumentNullException(ValidationMessages.NoValuePassed);
			}

			var prTransaction = new PRTransaction
			{
				Employee = entity.Employee.Employee
			};
			// DateTime.MinValue is treated like no value, leaving the transaction's period date at
			// its default.
			if (beginDate.HasValue && beginDate.Value != DateTime.MinValue)
			{
				prTransaction.PeriodBeginDate = beginDate.Value;
			}
			if (endDate.HasValue && endDate.Value != DateTime.MinValue)
			{
				prTransaction.PeriodEndDate = endDate.Value;
			}
			// Every mapped transaction goes to the first check sequence.
			prTransaction.CheckSequence = 1;

			prTransaction.Job = entity.FieldReportParentContext.Job;  // From PJFR Context - JC Job Number
			prTransaction.Extra = entity.PayrollTime.Extra; // From FR -->Extra
			prTransaction.CostCode = entity.PayrollTime.Cost_Code;
			prTransaction.Category = entity.PayrollTime.Category;

			// Without a payroll date the transaction keeps its default Date.
			if (entity.PayrollTime.Payroll_Date.HasValue)
			{
				prTransaction.Date = entity.PayrollTime.Payroll_Date.GetValueOrDefault();
			}

			prTransaction.PayID = entity.PayrollTime.Payroll_Pay_ID;  // From FR-->PayID
			prTransaction.Units = entity.PayrollTime.Units_of_Work; // From FR-->Units_of_Work

			// BELOW FIELDS ARE NOT ARE FROM AP
			prTransaction.CertifiedClass = string.Empty;
			// Fields not supplied by the field report are set to empty strings so none is left
			// null.
			prTransaction.Description = string.Empty;
			prTransaction.Department = string.Empty;
			prTransaction.EQCostCode = string.Empty;
			prTransaction.Equipment = string.Empty;
			prTransaction.ExpenseAccount = string.Empty;
			prTransaction.Local = string.Empty;
			prTransaction.Misc1 = string.Empty;
			prTransaction.Misc2 = string.Empty;
			prTransaction.Notes = string.Empty;
			prTransaction.Property = string.Empty;
			prTransaction.Shift = string.Empty;
			prTransaction.State = string.Empty;
			prTransaction.UnionClass = string.Empty;
			prTransaction.UnionID = string.Empty;
			prTransaction.UnionLocal = string.Empty;
			prTransaction.WCCode = string.Empty;
			prTransaction.WCState = string.Empty;

			return prTransaction;
		}
	}
}
