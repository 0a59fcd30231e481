using System;
using System.Collections;
using System.Data;
using System.ComponentModel;

using Sage.Business.AOF;
using Sage.AOF;
using Sage.Data.ELNETIA;
using Sage.Windows.Forms.ELNETIA.Shared;

namespace Sage.ELNETIA.ComboDataProviders
{
	/// <summary>
	/// Provides Payroll employee data source to a ComboBoxEx control.
	/// </summary>
	public class PREmployeeProvider : ListDataProvider
	{
		/// <summary>
		/// Cached filtered list. It is cleared by Requery and reloaded on next access.
		/// </summary>
		private DataTable _prTable;

		private static DataTable _unfilteredDataTable;

		/// <summary>
		/// Default constructor.  Initializes the class.
		/// </summary>
		public PREmployeeProvider()
		{
			ValueMember = "EMPID";
			DisplayMember = "IDNAME";
			SourceTableName = "PRM_MASTER_EMPLOYEE";
			HiddenColumns.AddRange(new string[] {"IDNAME", "EPAY", "ETERM", "EREHIRE"});
		}
		
		/// <summary>
		/// filtered=true drops terminated employees who were never rehired or were terminated after
		/// rehire. The IDNAME column pads every id to the longest id plus two.
		/// </summary>
		private DataTable PRGetData(bool filtered)
		{
			string prmFileName = "master.prm";

			WorkingSet workingSet = new WorkingSet();
			// The file name taken from the working set wins over the default "master.prm".
			if (workingSet.Contains("PRMFILENAME"))
				prmFileName = workingSet.GetValue("PRMFILENAME").ToString();

			Hashtable cmdParams = new Hashtable();
			
			cmdParams.Add("@PRMFile", prmFileName);

			IEntityService svc = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
			DataSet ds = svc.GetEntity("PRData", "GetAllPREmployees", cmdParams);

			DataTable prTable = ds.Tables[0];

			// find the largest id
			int maxLen = 1;
			foreach (DataRow row in prTable.Rows)
			{
				if (row["EMPID"].ToString().Length > maxLen)
					maxLen = row["EMPID"].ToString().Length;
			}

			if (filtered)
			{
				// remove terminated employees who cannot be paid because they have not re-hired.
				foreach (DataRow row in prTable.Rows)
				{
					if (!String.IsNullOrEmpty(row["ETERM"].ToString()))
					{	// employee is terminated
						if (String.IsNullOrEmpty(row["EREHIRE"].ToString()))
						{	// employee has not been re-hired
							row.Delete();
						}
						else
						{
							// employee terminated after they were re-hired
							try
							{
								// A comparison that cannot cast, such as a non-date value, is
								// swallowed and the row is kept.
								if (DateTime.Compare((DateTime)row["ETERM"], (DateTime)row["EREHIRE"]) > 0)
									row.Delete();
							}
							catch 
							{
							}
						}
					}
				}

				// Deleted rows are committed so the later loops and the grid never see them.
				prTable.AcceptChanges();
			}

			prTable.Columns.Add("IDNAME");

			maxLen = maxLen + 2; // space them out a bit
			foreach (DataRow row in prTable.Rows)
			{
				// Example: with ids "7" and "1234", maxLen becomes 6, so "7" shows as "7" plus
				// five spaces followed by the name.
				row["IDNAME"] = row["EMPID"].ToString().PadRight(maxLen) + row["ENAME"].ToString();
			}

			return prTable;
		}

		/// <summary>
		/// Gets a data table of all the payroll employees. The payroll employees are read from the file.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override DataTable GridDataSource
		{
            get 
            {
				if (_prTable == null)
				{
					_prTable = PRGetData(true);
				}
				return _prTable; 
			}
		}

		/// <summary>
		/// Formats the text, returning an empty string when the text holds the not-determined marker.
		/// </summary>
		public override string Format(string text)
		{
			// Any text containing tab, CR and LF together formats to an empty string.
			if(text.Contains("\t\r\n"))
			{
				return "";
			}
			else
			{
				return base.Format (text);
			}
		}

		protected override DataTable UnfilteredGridDataSource
		{
			get 
			{
				if (_unfilteredDataTable == null)
				{
					_unfilteredDataTable = PRGetData(false);
				}
				return _unfilteredDataTable; 
			}
		}

		public static void RefreshUnfilteredData()
		{
			_unfilteredDataTable = null;
		}

		/// <summary>
		/// Requeries the database for new PR data.
		/// </summary>
		public override void Requery()
		{
			_prTable = null;
			if(DataSourceRequeried != null)
			{
				DataSourceRequeried(this, EventArgs.Empty);
			}
		}

		public override event System.EventHandler DataSourceRequeried;
	}
}
