/*
 * Enumerations of payroll employee attributes, where each member carries a Description attribute
 * holding its display text. Every enum starts numbering at 1, so an uninitialized value of 0
 * matches no named member and has no description.
 */
using System.ComponentModel;

namespace VelreLor.AccountingServices.PR.Model
{
	public enum PREmployeeEthnicity
	{
		[Description("Caucasian")] Caucasian = 1,
		[Description("Black")] Black = 2,
		[Description("Hispanic")] Hispanic = 3,
		[Description("Asian")] Asian = 4,
		[Description("American Indian")] AmericanIndian = 5,
		[Description("Other")] Other = 6,
		[Description("Pacific Islander")] PacificIslander = 7,
		[Description("Alaskan Native")] AlaskanNative = 8,
		[Description("Two or more races")] TwoOrMoreRaces = 9
	}

	public enum PREmployeeGender
	{
		[Description("Male")] Male = 1,
		[Description("Female")] Female = 2,
		/// <summary>
		/// The description reads Intersex/indeterm, so the display text differs from the member
		/// name Other.
		/// </summary>
		[Description("Intersex/indeterm")] Other = 3,
		[Description("Not stated")] NotStated = 4
	}

	public enum PREmployeeLumpSumPaymentAType
	{
		/// <summary>
		/// Here the descriptions hold only single letters rather than readable labels.
		/// </summary>
		[Description("R")] LumpSumPaymentAType_R = 1,
		[Description("T")] LumpSumPaymentAType_T = 2,
	}

	public enum PREmployeeETPPaymentType
	{
		#region Life Benefit
		/// <summary>
		/// The descriptions are space-padded to a common width and end with a letter code.
		/// </summary>
		[Description("Life Benefit   - R")] LifeBenefit_R = 1,
		[Description("Life Benefit   - O")] LifeBenefit_O = 2,
		[Description("Mult same term - S")] LifeBenefit_MultipleETPsForSameTermination_S = 3,
		[Description("Mult same term - P")] LifeBenefit_MultipleETPsForSameTermination_P = 4,
		#endregion

		#region Death Benefit
		[Description("Death Benefit  - D")] DeathBenefit_D = 5,
		[Description("Death Benefit  - B")] DeathBenefit_MultipleETPsForSameTermination_B = 6,
		[Description("Death Benefit  - N")] DeathBenefit_NotDependant_N = 7,
		[Description("Death Benefit  - T")] DeathBenefit_ToTrustee_T = 8,
		#endregion
	}

    public enum PREmployeeSkillLevel
    {
        /// <summary>
        /// Other is 1 here, unlike the ethnicity enum, where Other is 6.
        /// </summary>
        [Description("Other")]
        Other = 1,
        [Description("Journeyman")]
        Journeyman = 2,
        [Description("Apprentice")]
        Apprentice = 3,
        [Description("Trainee")]
        Trainee = 4

    }
}
