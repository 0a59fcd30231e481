namespace VelraZo.AatrixIntegration.AUF_Records
{
	using System.Globalization;
	using System.Text;

	/// <summary>
	/// This is the AUF structure implementation of the version record (VER).
	/// 
	/// The version record should be the first record in the AATRIX user file (AUF). It identifies the AUF record definition
	/// version number, the vendor ID assigned by AATRIX, and a vendor-defined identifier for identifying the vendor product.
	/// 
	/// It is recommended that the program tag produced by the vendor contain the product and version number in the tag.
	/// </summary>
	public class VER
	{
		/// <summary>
		/// This method outputs the AUF version number to be included in the AATRIX User File (AUF) for integration with AATRIX.
		/// </summary>
		/// <returns>The AUF version number to be included at the top of the AATRIX User File (AUF).</returns>
		public decimal GetAufVersion()
		{
			// This is a fixed constant, which the caller can pass to GetRecord as aufVersion.
			return 2.62M;
		}

		/// <summary>
		/// This method gets a record representing the AUF 'VER' record.
		/// </summary>
		/// <param name="aufVersion"><see cref="decimal"/> AUF version allocated by AATRIX.</param>
		/// <param name="vendor"><see cref="string"/>VendorName for AUF Identification - allocated by AATRIX.</param>
		/// <param name="program"><see cref="string"/> PackageId for AUF Identification - allocated by AATRIX.</param>
		/// <returns><see cref="string"/>the AUF version record.</returns>
		public string GetRecord(decimal aufVersion, string vendor, string program)
		{
			// This builds four tab-separated fields with no trailing tab. For example, version
			// 2.62 with vendor V and program P gives "VER\t2.62\tV\tP".
			StringBuilder rtnStr = new StringBuilder();
			rtnStr.Append("VER\t");
			// The invariant culture keeps a dot as the decimal separator.
			rtnStr.Append(aufVersion.ToString(CultureInfo.InvariantCulture) + "\t");
			rtnStr.Append(vendor + "\t");
			// A null vendor or program is added as an empty string, so the field stays present but
			// blank.
			rtnStr.Append(program);

			return rtnStr.ToString();
		}
	}
}
