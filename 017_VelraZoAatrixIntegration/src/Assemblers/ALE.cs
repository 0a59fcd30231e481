namespace VelraZo.AatrixIntegration.Assemblers
{
	using VelraZo.AatrixIntegration.Interfaces;

	/// <summary>
	/// This class is an implementation of a AATRIX assembler for the AATRIX <see cref="ALE"/> record. This does not allow a user to set
	/// the <see cref="ALE.RecordIdentifier"/> since it is a constant.
	/// </summary>
	public class ALEMap : AssemblerMap
	{
		/// <summary>
		/// Delegates the call to set the data for a particular <see cref="eALE"/> field to
		/// <see cref="SetData(string, string)"/>.
		/// </summary>
		/// <param name="fieldName">A string that identifies a field for the 
		/// <see cref="ALE"/> record.</param>
		/// <param name="value">A string that represents some arbitrary value.</param>
		public void SetData(eALE fieldName, string value)
		{
			// The lookup goes by the eALE member's name, so each name must equal a Definition
			// entry exactly.
			this.SetData(fieldName.ToString(), value);
		}
	}

	/// <summary>
	///  ALE
	/// </summary>
	internal class ALE
	{
		/// <summary>
		/// Definition chosen by AATRIX for the ALE record. Used to define the required behavior for the <see cref="IAatrixAssembler"/>. 
		/// </summary>
		/// <returns>AATRIX defined data.</returns>
		internal static string[] Definition()
		{
			// Entry 0 is the record identifier. Six employer flags come next, then twelve month
			// groups of five fields each (Jan to Dec), then one final indicator. That gives 1 + 6
			// + 60 + 1 = 68 entries. Keep each month group in the same order, because a shift
			// moves every later month.
			return new string[]
			{
				"ALE",
				"DesignatedGovEntity",
				"AggALEGroupMember",
				"SelfInsuredEmployer",
				"CoeQualOfferMethod",
				"CoeQualOfferMethodTransRelief",
				"CoeSection4980HTransRelief",
				"Coe98PctOfferMethod",
				"JanMinEssentialCov",
				"JanFullTimeEmpCount",
				"JanTotalEmpCount",
				"JanAggregatedGroup",
				"JanTransitionRelief",
				"FebMinEssentialCov",
				"FebFullTimeEmpCount",
				"FebTotalEmpCount",
				"FebAggregatedGroup",
				"FebTransitionRelief",
				"MarMinEssentialCov",
				"MarFullTimeEmpCount",
				"MarTotalEmpCount",
				"MarAggregatedGroup",
				"MarTransitionRelief",
				"AprMinEssentialCov",
				"AprFullTimeEmpCount",
				"AprTotalEmpCount",
				"AprAggregatedGroup",
				"AprTransitionRelief",
				"MayMinEssentialCov",
				"MayFullTimeEmpCount",
				"MayTotalEmpCount",
				"MayAggregatedGroup",
				"MayTransitionRelief",
				"JunMinEssentialCov",
				"JunFullTimeEmpCount",
				"JunTotalEmpCount",
				"JunAggregatedGroup",
				"JunTransitionRelief",
				"JulMinEssentialCov",
				"JulFullTimeEmpCount",
				"JulTotalEmpCount",
				"JulAggregatedGroup",
				"JulTransitionRelief",
				"AugMinEssentialCov",
				"AugFullTimeEmpCount",
				"AugTotalEmpCount",
				"AugAggregatedGroup",
				"AugTransitionRelief",
				"SepMinEssentialCov",
				"SepFullTimeEmpCount",
				"SepTotalEmpCount",
				"SepAggregatedGroup",
				"SepTransitionRelief",
				"OctMinEssentialCov",
				"OctFullTimeEmpCount",
				"OctTotalEmpCount",
				"OctAggregatedGroup",
				"OctTransitionRelief",
				"NovMinEssentialCov",
				"NovFullTimeEmpCount",
				"NovTotalEmpCount",
				"NovAggregatedGroup",
				"NovTransitionRelief",
				"DecMinEssentialCov",
				"DecFullTimeEmpCount",
				"DecTotalEmpCount",
				"DecAggregatedGroup",
				"DecTransitionRelief",
				"AuthorativeTransmittalIndicator"
			};
		}
	}
}
