/*
 * Reads the accounting data the report integration needs: the company name, the three 1099 prefix
 * tables, the fiscal control table, and how a general ledger account maps to its fiscal entity.
 * Construction opens a suite manager over the current session's company database and a data
 * accessor for queries. Queries are not written inline: MakeCommand asks a general ledger command
 * provider, loaded by reflection, for the SQL behind a named procedure. Fiscal entity questions go
 * by reflection to an account services object. Prefix tables, the data folder answer and each
 * account's entity and level are cached on first use and never refreshed while the instance lives.
 */
using System;
using System.Collections;
using Sage.AOF;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Connect;
using System.Data;
using System.Reflection;
using Sage.Business.ELNETIA.Entities;
using Interop.tsGoldSuiteManager;
using Interop.tsGoldDataConnection;
using Interop.tsDataConnection;

namespace AatrixUtility
{
	public class AatrixDataRetriever
	{
        private SuiteManagerClass                   m_suiteManager;
        protected DataAccessor                      m_dataAccessor;
        private DataTable                           m_PrefixTableA;
        private DataTable                           m_PrefixTableB;
        private DataTable                           m_PrefixTableC;
        /// <summary>
        /// Tri-state cache for IsFiscalEntityAtDataFolder: -1 means not yet asked, 1 means the
        /// entity is the data folder, 0 means it is not.
        /// </summary>
        private short                               m_FiscalEntityAtDataFolder = -1;
        private Sage.Business.ELNETIA.FormattingService _fs;
        /// <summary>
        /// Both caches are keyed by the formatted account string passed to
        /// GetFiscalEntityFromPrefix. One holds the formatted entity prefix, the other the level
        /// number that GetAccountPrefixTableAndID takes.
        /// </summary>
        private Hashtable                           m_FiscalEntityCache  = new Hashtable();
        private Hashtable                           m_EntityLevelCache   = new Hashtable();


        /// <summary>
        /// Every query goes through this property, which rebuilds the connection when the accessor
        /// is null rather than handing back null.
        /// </summary>
        protected DataAccessor PervasiveData
        {
            get
            {
                if (null == m_dataAccessor)
                {
                    InitializeSuiteManager();
                }
                return m_dataAccessor;
            }
        }

        /// <summary>
        /// Only allow creation within this library
        /// </summary>
        protected AatrixDataRetriever()
        {
            // Connecting here means any failure to reach the session's company database surfaces
            // when the retriever is constructed, not at the first query.
            InitializeSuiteManager();
        }

        private void InitializeSuiteManager()
        {
            // instatiate a suite manager using the same database connection as Sage 300.
            m_suiteManager = new SuiteManagerClass();

            // Both connections come from the current session's company data folder, so the suite
            // manager and the accessor work against the same database.
            AccountingConnectionInfo crecon = ELNETIASessionFactory.GetELNETIASession().CompanyDataFolderConnection;

            DataConnectionClass dc = new DataConnectionClass();
            ((IDataConnection)dc).Connect(((ELNETIAPervasiveConnectionInfo)crecon).Database);
            m_suiteManager.DataConnection = (IDataConnection)dc;
            m_suiteManager.DeveloperID = "00000000-0000-0000-0000-000000000000";

            //initalize a pervasive connection
            m_dataAccessor = new DataAccessor((IConnectionInfo)crecon);
        }
       
        public string GetCompanyName()
        {
            string companyname = "";

            string sqlString = @"SELECT * from CTL_TS_COMPANY_INFORMATION";
            // The whole company information table is read and CMPNAME is taken from its first row;
            // when GetDataTable returns null the name stays empty.
            DataTable dt = PervasiveData.GetDataTable(sqlString);

            if (null != dt)
            {
                companyname = dt.Rows[0].Field<string>("CMPNAME");
            }

            return companyname;
        }


        public DataRow GetAccountPrefixTable_A(string prefix)
        {
            try
            {
                if (null == m_PrefixTableA)
                {
                    WorkingSet ws = new WorkingSet();

                    // Loaded once and shared with GetFullPrefixATable; the primary key on PAPRFX
                    // is what lets Rows.Find look a prefix up directly.
                    m_PrefixTableA = PervasiveData.GetDataTable(MakeCommand("spPrefixAFor1099"));
                    DataColumn[] PrimaryKey = new DataColumn[1];
                    PrimaryKey[0] = m_PrefixTableA.Columns["PAPRFX"];
                    m_PrefixTableA.PrimaryKey = PrimaryKey;
               }
               // Rows.Find returns null when no row has this prefix. Any exception while loading
               // or searching yields an empty detached row instead, so callers can get either.
               return m_PrefixTableA.Rows.Find(prefix);
            }
            catch (Exception)
            {
                return new DataTable().NewRow();
            } 
        }

        public DataTable GetFullPrefixATable()
        {
            try
            {
                if (null == m_PrefixTableA)
                {
                    WorkingSet ws = new WorkingSet();

                    // If the load itself throws, nothing is assigned to the cache and the next
                    // call tries again.
                    m_PrefixTableA = PervasiveData.GetDataTable(MakeCommand("spPrefixAFor1099"));
                    DataColumn[] PrimaryKey = new DataColumn[1];
                    PrimaryKey[0] = m_PrefixTableA.Columns["PAPRFX"];
                    m_PrefixTableA.PrimaryKey = PrimaryKey;
                }
                return m_PrefixTableA;
            }
            catch (Exception)
            {
                return new DataTable();
            } 
        }

 
		public DataRow GetAccountPrefixTable_B(string prefix)
		{
            try
			{
				if (null == m_PrefixTableB)
				{
                    WorkingSet ws = new WorkingSet();

                    // Same pattern as the A table, keyed on PBPRFX; each table keeps its own cache
                    // field and key column.
                    m_PrefixTableB = PervasiveData.GetDataTable(MakeCommand("spPrefixBFor1099"));
                    DataColumn[] PrimaryKey = new DataColumn[1];
                    PrimaryKey[0] = m_PrefixTableB.Columns["PBPRFX"];
                    m_PrefixTableB.PrimaryKey = PrimaryKey;

				}
                return m_PrefixTableB.Rows.Find(prefix);
			}
            catch (Exception)
			{
				return new DataTable().NewRow();
			} 
		}

        public DataTable GetFullPrefixBTable()
        {
            try
            {
                if (null == m_PrefixTableB)
                {
                    WorkingSet ws = new WorkingSet();

                    m_PrefixTableB = PervasiveData.GetDataTable(MakeCommand("spPrefixBFor1099"));
                    DataColumn[] PrimaryKey = new DataColumn[1];
                    PrimaryKey[0] = m_PrefixTableB.Columns["PBPRFX"];
                    m_PrefixTableB.PrimaryKey = PrimaryKey;
                }
                return m_PrefixTableB;
            }
            catch (Exception)
            {
                return new DataTable();
            } 
        }

        public DataRow GetAccountPrefixTable_C(string prefix)
        {
            try
            {
                if (null == m_PrefixTableC)
                {
                    WorkingSet ws = new WorkingSet();

                    // Keyed on PCPRFX; this is the table that GetAccountPrefixTableAndID uses for
                    // level 4.
                    m_PrefixTableC = PervasiveData.GetDataTable(MakeCommand("spPrefixCFor1099"));
                    DataColumn[] PrimaryKey = new DataColumn[1];
                    PrimaryKey[0] = m_PrefixTableC.Columns["PCPRFX"];
                    m_PrefixTableC.PrimaryKey = PrimaryKey;
                }
                return m_PrefixTableC.Rows.Find(prefix);
            }
            catch (Exception)
            {
                return new DataTable().NewRow();
            } 
        }

        public DataTable GetFullPrefixCTable()
        {
            try
            {
                if (null == m_PrefixTableC)
                {
                    WorkingSet ws = new WorkingSet();

                    m_PrefixTableC = PervasiveData.GetDataTable(MakeCommand("spPrefixCFor1099"));
                    DataColumn[] PrimaryKey = new DataColumn[1];
                    PrimaryKey[0] = m_PrefixTableC.Columns["PCPRFX"];
                    m_PrefixTableC.PrimaryKey = PrimaryKey;
                }
                return m_PrefixTableC;
            }
            catch (Exception)
            {
                return new DataTable();
            } 
        }

        public DataTable GetFiscalControlTable()
        {
            try
            {
                // Not cached: each call runs the fiscal controls command again, and any failure
                // gives an empty table.
                return PervasiveData.GetDataTable(MakeCommand("spCoreFiscalControls"));
            }
            catch (Exception)
            {
                return new DataTable();
            }
        }

       /// <summary>
       /// Given a fully formatted GL Account number will retrieve the AP1099_Prefix_<x> DataTable along with the AP1099_Prefix_ID value
       /// </summary>
       /// <param name="fullFormattedPrefix">A fully formatted GL Account number, (eg. '800-000-51100-0010')</param>
       /// <param name="accountPrefixID">Returns the accountPrefixID, (eg. for fullFormattedPrefix = "800-000-51100-0010", accountPrefixID = 'PC')</param>
       /// <param name="accountRow">The AP1099_Prefix_<x> DataRow corresponding to the fullFormattedPrefix</param>
		public void GetAccountPrefixTableAndID(string fullFormattedPrefix,
											  out string accountPrefixID, 
                                              out DataRow accountRow)
		{
			// Resolves the account to its entity prefix and level first, then lets the overload
			// pick the table. For an entity at level B the level is 3, so the lookup reads the B
			// table and returns "PB". A data-folder entity comes back as level 1, which the
			// overload rejects with an exception.
			string prefix;
			int	   prefixLevel;
			GetFiscalEntityFromPrefix(fullFormattedPrefix, out prefix, out prefixLevel);
			GetAccountPrefixTableAndID(prefix, prefixLevel, out accountRow, out accountPrefixID);
		}

        /// <summary>
        /// Given a fiscal entity and fiscal entity level, will retrieve the AP1099_Prefix_<x> DataTable along with the AP1099_Prefix_ID value
        /// </summary>
        /// <param name="prefix">The fiscal entity prefix, (eg. '800', or '800-000', ...)</param>
        /// <param name="prefixLevel">The fiscal entity level, this can be either '2', '3', or '4' (corresponding to segment A, B, or C respectively)</param>
        /// <param name="accountPrefixTable">The AP1099_Prefix_<x> DataTable corresponding to the fiscal entity and fiscal entity level</param>
        /// <param name="accountPrefixID">The matching AP1099_Prefix_ID string value for the AP1099_Prefix_<x> DataTable</param>
        public void GetAccountPrefixTableAndID(string prefix, int prefixLevel,
            out DataRow accountPrefixTable,
            out string accountPrefixID)
        {
            // Levels are the PrefixLevel values plus one, as stored by GetFiscalEntityFromPrefix:
            // 4 selects table C, 3 table B, 2 table A.
            if (prefixLevel == 4)
            {
                accountPrefixTable = GetAccountPrefixTable_C(prefix);

                accountPrefixID = "PC";
            }
            else if (prefixLevel == 3)
            {
                accountPrefixTable = GetAccountPrefixTable_B(prefix);

                accountPrefixID = "PB";
            }
            else if (prefixLevel == 2)
            {
                accountPrefixTable = GetAccountPrefixTable_A(prefix);

                accountPrefixID = "PA";
            }
            else
                throw new Exception("Unable to retrieve the fiscal entity DataTable because the fiscal entity is at the data folder level.");
        }

        public int GetNumberPrefixSections()
		{
			try
			{
				// Any reflection or service failure becomes -1, so callers have to treat a
				// negative count as unknown.
				return NumberPrefixSections();
			}
			catch (Exception)
			{
				return -1;
			}
		}

        /// <summary>
        /// This function will return true if the fiscal entity is the data folder itself, otherwise it will return false.
        /// Internally it caches the result in m_FiscalEntityAtDataFolder.
        /// </summary>
        /// <returns></returns>
        public bool IsFiscalEntityAtDataFolder()
        {
            if (m_FiscalEntityAtDataFolder == -1)
            {
                // The service is asked only on the first call; afterwards the stored 0 or 1
                // answers.
                if (IsFiscalEntityLevelAtDataFolder())
                {
                    m_FiscalEntityAtDataFolder = 1;
                }
                else
                {
                    m_FiscalEntityAtDataFolder = 0;
                }
             }

            return (m_FiscalEntityAtDataFolder == 1);
        }

		public void GetFiscalEntityFromPrefix(string formattedPrefix, out string out_fiscalEntity, out int out_entityLevel)
        {
			//This function will access the ELNETIA_GLM_MASTER_ACCOUNT_FormatString table for the Fiscal entity length 
			//and from that can determine what Fiscal entity number the incoming GL Account number is associated with.
			//  For example incoming glAccountNumber might be 800-000-11000-0040
			//    The return value in this case would then be 800-000 assuming this is a 2 Segment fiscal entity (ie. A and B segments)
            if (!m_FiscalEntityCache.Contains(formattedPrefix))
			{
                // The data-folder case returns before the caches are touched, so every call is
                // answered from IsFiscalEntityAtDataFolder's own cached flag. Level 1 is what
                // GetAccountPrefixTableAndID treats as the data folder.
                if (IsFiscalEntityAtDataFolder())
                {
                    // Well this is easy.  The fiscal entity is the data folder itself.
                    out_fiscalEntity = "Data Folder";
                    out_entityLevel = 1;
                    return;
                }
                else
                {
                    // Formatting is stripped first because the level and section lookups below are
                    // given the unformatted account value.
                    string unformattedAccountNum = Formatter.UnformatText("GLM_MASTER_ACCOUNT", "AACCT", formattedPrefix);

                    // Any level other than B or C, including Unknown, takes the final branch and
                    // is cut with the A prefix constant.
                    PrefixLevel fiscalPrefixLevel = GetFiscalEntityLevel(unformattedAccountNum);

                    string returnValue;

                    if (fiscalPrefixLevel == PrefixLevel.PrefixLevel_C)
                    {
                        // Each branch takes the section named by its prefix constant from the
                        // unformatted account, then formats that section back, so the cached value
                        // carries formatting again.
                        returnValue = Formatter.GetSectionByFieldCodeAndSectionNumber(
                            Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.FieldCode,
                            Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.FullPrefix,
                            Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.PrefixABC,
                            unformattedAccountNum);

                        returnValue = Formatter.FormatText(Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.FieldCode,
                            Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.PrefixABC,
                            returnValue);
                    }
                    else if (fiscalPrefixLevel == PrefixLevel.PrefixLevel_B)
                    {
                        returnValue = Formatter.GetSectionByFieldCodeAndSectionNumber(
                                  Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.FieldCode,
                                  Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.FullPrefix,
                                  Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.PrefixAB,
                                  unformattedAccountNum);

                        returnValue = Formatter.FormatText(Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.FieldCode,
                            Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.PrefixAB,
                            returnValue);
                    }
                    else
                    {
                        returnValue = Formatter.GetSectionByFieldCodeAndSectionNumber(
                                  Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.FieldCode,
                                  Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.FullPrefix,
                                  Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.PrefixA,
                                  unformattedAccountNum);

                        returnValue = Formatter.FormatText(Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.FieldCode,
                          Sage.Business.ELNETIA.Entities.GeneralLedger.AccountTable.AccountConstants.PrefixA,
                          returnValue);
                    }

                    // Caching by the formatted input means two spellings of the same account are
                    // resolved and stored separately.
                    m_FiscalEntityCache[formattedPrefix] = returnValue;
                    m_EntityLevelCache[formattedPrefix] = (int)fiscalPrefixLevel + 1; // level 1 is the data folder, so prefix level A is stored as 2.
                }
			}
			// Both casts rely on the caches having been filled above for this key; the two entries
			// are written together, so either both exist or neither does.
			out_fiscalEntity = (string)m_FiscalEntityCache[formattedPrefix];
            out_entityLevel = (int)m_EntityLevelCache[formattedPrefix];
        }

        [System.CLSCompliant(false)]
        public Sage.Business.ELNETIA.FormattingService Formatter
        {
            get
            {
                if(_fs == null)
                {
                    // Created on first use from the session's company data folder connection, then
                    // reused for every format and unformat call.
                    _fs = new Sage.Business.ELNETIA.FormattingService(Sage.Data.ELNETIA.ELNETIASessionFactory.GetELNETIASession().CompanyDataFolderConnection);

                }

                return _fs;
            }
        }

        private object m_commandProvider;

        private string MakeCommand(string storedProcedure)
        {
            
            try
            {
                Assembly gl = Assembly.Load("Sage.Data.ELNETIA.GeneralLedger");

                // GetType with true throws when the type is absent instead of returning null, so a
                // missing provider fails here with a clear exception.
                Type cmdProviderType = gl.GetType("Sage.Data.ELNETIA.GeneralLedger.CommandProvider", true);

                cmdProviderType.GetMembers();

                object[] param = { storedProcedure };

                // Calls the provider's public instance method Command with the procedure name; the
                // returned text is the SQL handed to GetDataTable.
                string cmd = cmdProviderType.InvokeMember(
                    "Command",
                    BindingFlags.DeclaredOnly |
                    BindingFlags.Public | BindingFlags.Instance |
                    BindingFlags.InvokeMethod, null, CommandProvider, param).ToString();

                return cmd;
            }
            catch (Exception e)
            {
                e.ToString();
                throw e;
            }
        }

        object CommandProvider
        {
            get
            {
                if (null == m_commandProvider)
                {
                    Assembly gl = Assembly.Load("Sage.Data.ELNETIA.GeneralLedger");

                    Type cmdProviderType = gl.GetType("Sage.Data.ELNETIA.GeneralLedger.CommandProvider", true);

                    // One provider instance is created with its parameterless constructor and
                    // reused by every MakeCommand call.
                    m_commandProvider = Activator.CreateInstance(cmdProviderType);
                }
                return m_commandProvider;
            }
        }


        private int NumberPrefixSections()
		{
			Assembly gl = Assembly.Load("Sage.Business.ELNETIA.GeneralLedger");

			Type glAccountServices = gl.GetType("Sage.Business.ELNETIA.GeneralLedger.GLAccountServices", true);

            object[] param = null;

			// The service returns the count boxed as an object; the cast to int unboxes it and
			// throws if the returned value is of any other type.
			return (int) glAccountServices.InvokeMember(
				"GetPrefixSectionsCount",
				BindingFlags.DeclaredOnly |
				BindingFlags.Public | BindingFlags.Instance |
				BindingFlags.InvokeMethod, null, GLAccountService, param);
		}

		private bool IsFiscalEntityLevelAtDataFolder()
		{
			Assembly gl = Assembly.Load("Sage.Business.ELNETIA.GeneralLedger");

			Type glAccountServices = gl.GetType("Sage.Business.ELNETIA.GeneralLedger.GLAccountServices", true);

            object[] param = null;

            // The overload with no arguments is used here, unlike GetFiscalEntityLevel below,
            // which passes an account.
            string retValue = glAccountServices.InvokeMember(
                "GetFiscalEntityLevel",
                BindingFlags.DeclaredOnly |
                BindingFlags.Public | BindingFlags.Instance |
                BindingFlags.InvokeMethod, null, GLAccountService, param).ToString();


            // Only the end of the value's text is checked, so any enum member whose name ends in
            // DataFolderLevel counts as the data folder.
            return retValue.EndsWith("DataFolderLevel");
		}

		private PrefixLevel GetFiscalEntityLevel(string unformattedPrefix)
		{
			Assembly gl = Assembly.Load("Sage.Business.ELNETIA.GeneralLedger");

			Type glAccountServices = gl.GetType("Sage.Business.ELNETIA.GeneralLedger.GLAccountServices", true);

			object[] param = {unformattedPrefix};

            object level = glAccountServices.InvokeMember(
                "GetFiscalEntityLevel",
                BindingFlags.DeclaredOnly |
                BindingFlags.Public | BindingFlags.Instance |
                BindingFlags.InvokeMethod, null, GLAccountService, param);

            // The returned enum is matched by the end of its name; a name with none of the three
            // suffixes maps to Unknown.
            if (level.ToString().EndsWith("PrefixALevel"))
            {
                return PrefixLevel.PrefixLevel_A;
            }
            else if (level.ToString().EndsWith("PrefixBLevel"))
            {
                return PrefixLevel.PrefixLevel_B;
            }
            else if (level.ToString().EndsWith("PrefixCLevel"))
            {
                return PrefixLevel.PrefixLevel_C;
            }
            else
            {
                return PrefixLevel.Unknown;
            }
        }


        private object m_glAccountService;

        object GLAccountService
        {
            get
            {
                if (m_glAccountService == null)
                {
                    Assembly gl = Assembly.Load("Sage.Business.ELNETIA.GeneralLedger");

                    Type glAccountType = gl.GetType("Sage.Business.ELNETIA.GeneralLedger.GLAccountServices", true);

                    // Shared by the three reflection calls above and created once with its
                    // parameterless constructor.
                    m_glAccountService = Activator.CreateInstance(glAccountType);
                }
                return m_glAccountService;
            }
        }

        /// <summary>
        /// The numbers matter: GetFiscalEntityFromPrefix stores each value plus one as the entity
        /// level. A, B and C become 2, 3 and 4, and Unknown becomes 5, which
        /// GetAccountPrefixTableAndID does not accept.
        /// </summary>
        private enum PrefixLevel
        {
            PrefixLevel_A = 1,
            PrefixLevel_B = 2,
            PrefixLevel_C = 3,
            Unknown = 4,
        }
	}
}
