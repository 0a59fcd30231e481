/*
 * Decides whether a desktop task policy is on by inspecting a company data folder. The folder,
 * user ID and password are read from app shell data at initialization, and the folder is checked
 * for master files and queried through a database connection when the policy value is requested.
 * That result is cached until a DATA_FOLDER_CHANGED message clears the cache flag and reapplies
 * the policy. Exceptions are written to the event log as warnings rather than rethrown.
 */
namespace Sage.ELNETIA.Business.JC.Desktop
{
	using System;
	using System.Data;
	using Sage.Data.ELNETIA;
	using Sage.Diagnostics;
	using Sage.UI.AppShell;
	using System.IO;

	public class jcCCOTaskPolicy : BasicPolicy
	{
		#region Constructor

		public jcCCOTaskPolicy() : base()
		{
		}

		#endregion

		#region Members

		static protected readonly string DATAFOLDER_KEY = "DataFolder";
		static protected readonly string UID_KEY = "UserID";
		static protected readonly string PASSWORD_KEY = "Password";

		static protected readonly string CCO_POLICY_ON = "Using JC Commitment CO's";
		static protected readonly string CCO_POLICY_OFF = "Using PJ Commitment CO's";
		/// <summary>
		/// When true, the next PolicyValue call re-reads the data folder; otherwise the cached
		/// _oldPolicy is returned.
		/// </summary>
		private bool _checkPolicy;
		private bool _oldPolicy;
		private string _dataFolder;
		private string _uid;
		private string _password;

		#endregion

		#region Properties
		protected string DataFolder { get { return _dataFolder; } set { _dataFolder = value; } }
		protected string UserID { get { return _uid; } }
		protected string Password { get { return _password; } }
		#endregion

		#region Overrides

		public override void DoInitialize(IAppShell appshell)
		{
			try
			{
				base.DoInitialize(appshell);
				LocalMessageDispatcher.RegisterMessageTargetDelegate("DATA_FOLDER_CHANGED", this, "OnDataFolderChanged");

				// Set so that the first PolicyValue call after initialization queries the folder
				// instead of returning the default cached value.
				_checkPolicy = true;

				// UserID and Password are read only when a data folder is present; otherwise they
				// stay null.
				if (base.AppShellContainsData(DATAFOLDER_KEY))
				{
					DataFolder = AppShellData(DATAFOLDER_KEY);
					if ( AppShellContainsData(UID_KEY))
					{
						_uid = AppShellData(UID_KEY);
					}
					if(AppShellContainsData(PASSWORD_KEY))
					{
						_password = AppShellData(PASSWORD_KEY);
					}
				}
			}
			catch (Exception ex)
			{
				LogProblems(ex);
			}
		}

		protected override bool PolicyValue()
		{
			// Locks on the type object, so checks from every instance of this class run one at a
			// time.
			lock (typeof(jcCCOTaskPolicy))
			{
				// Stays true when the PJ files are absent, or when an exception occurs before any
				// false assignment.
				bool result = true;
				if (_checkPolicy)
				{
					ArgumentValidator.ValidateNonNullReference(DataFolder, "DataFolder", "Desktop");

					try
					{
						// Outcomes: PJ master or document file missing gives true; both present
						// but no master.jcm gives false; all three present lets the database
						// queries decide.
						if(File.Exists(DataFolder + @"\master.pjm")&&File.Exists(DataFolder + @"\document.pjd"))
						{
							if(File.Exists(DataFolder + @"\master.jcm"))
							{
								IDbConnection connection = new tsDbConnection();
								connection.ConnectionString = string.Format("provider=Accounting Data;" +
									"dbq={0};uid={1};pwd={2};" +
									"do_compatibility_check=true;",
									DataFolder, UserID, Password);

								connection.Open();

								tsDbCommand command = (tsDbCommand)connection.CreateCommand();
								command.CommandType = CommandType.Text;
								command.CommandText = "select JOB,JCOMETH from JCM_MASTER_JOB where JCOMETH=false";
								int rowCount;
								DataSet ds = (DataSet)command.Execute(out rowCount);
								if (ds.Tables.Contains("JCM_MASTER_JOB"))
								{
									DataTable table = ds.Tables["JCM_MASTER_JOB"];

									// The commitment change order table is examined only when no
									// job has JCOMETH false. For example, zero such jobs and zero
									// CO rows give false, while one job with JCOMETH false leaves
									// true.
									if (table.Rows.Count == 0)
									{
										tsDbCommand command1 = (tsDbCommand)connection.CreateCommand();
										command1.CommandType = CommandType.Text;
										command1.CommandText = "select USUB from JCM_MASTER_COMMITMENT_CO";
										int rowCount1;
										DataSet ds1 = (DataSet)command1.Execute(out rowCount1);
										if(ds1.Tables.Contains("JCM_MASTER_COMMITMENT_CO"))
										{
											DataTable table1 = ds1.Tables["JCM_MASTER_COMMITMENT_CO"];
											if(table1.Rows.Count == 0)
											{
												result = false;
											}
											table1.Dispose();
										}
										command1.Dispose();
									}
									table.Dispose();
								}
								ds.Dispose();
								
								connection.Close();
								connection.Dispose();
							}
							else{
								result = false;
							}
						}
						
					}
					catch (Exception ex)
					{
						// Logged, not rethrown; whatever result was reached is still cached below.
						LogProblems(ex);
					}

					// Cached even after a failure, so later calls reuse it until a folder change
					// sets _checkPolicy again.
					_oldPolicy = result;
					_checkPolicy = false;
				}
				else
				{
					result = _oldPolicy;
				}

				return result;
			}
		}

		public override string GetPolicyDescription(bool turnOn)
		{
			if (turnOn)
			{
				return CCO_POLICY_ON;
			}

			return CCO_POLICY_OFF;
		}

		#endregion

		#region Message Handlers

		private void OnDataFolderChanged(string xmlTypeDescriptor, object argument)
		{
			try
			{
				// If the key is absent, the previous folder stays in use.
				if (AppShellContainsData(DATAFOLDER_KEY))
				{
					DataFolder = AppShellData(DATAFOLDER_KEY);
				}

				// Cleared before ApplyTaskPolicy so the next PolicyValue call queries the new
				// folder rather than returning the old cached result.
				_checkPolicy = true;
				ApplyTaskPolicy();
			}
			catch (Exception ex)
			{
				LogProblems(ex);
			}
		}

		#endregion

		#region Private

		private void LogProblems(Exception error)
		{
			string details = "Unable to read data from Job Cost master file.";

			// A null error logs only the fixed text; otherwise the exception message is appended
			// on a new line.
			if (error == null)
			{
				EventLogger.WriteMessage("catalog jc commitment co task policy", details, MessageType.Warning);
			}
			else
			{
				string message = string.Format("{0}\n{1}", details, error.Message);
				EventLogger.WriteMessage("Catalog JC Commitment CO task policy", message, MessageType.Warning);
			}
		}

		#endregion
	}
}
