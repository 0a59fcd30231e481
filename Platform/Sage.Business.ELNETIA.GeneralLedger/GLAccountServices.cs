using System;
using System.Data;
using System.Linq;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.GeneralLedger;

namespace Sage.Business.ELNETIA.GeneralLedger
{
    /// <summary>
    /// The General Ledger's account services for the company of the logon session: the prefix sections of the
    /// account mask (field code 9, sections 1 to 3; a section of length 0 is not used) and the fiscal entity
    /// level, which the fiscal controls (GLM_MASTER_FISCAL_CONTROLS.FCLEVEL) hold.
    /// </summary>
    public class GLAccountServices
    {
        private const int AccountFieldCode = 9;
        private readonly CommandProvider _commands = new CommandProvider();
        private readonly AccountingConnectionInfo _connection;
        private readonly DataAccessor _data;

        /// <summary>Creates the services for the company of the logon session.</summary>
        public GLAccountServices()
        {
            _connection = ELNETIASessionFactory.GetELNETIASession().CompanyDataFolderConnection;
            _data = new DataAccessor(_connection);
        }

        /// <summary>The number of prefix sections (A, B, C) the account mask uses.</summary>
        public int GetPrefixSectionsCount()
        {
            return _data.GetDataTable(_commands.Command("spAccountSections")).Rows.Cast<DataRow>()
                .Count(r => Convert.ToInt32(r["SECTION"]) >= 1 && Convert.ToInt32(r["SECTION"]) <= 3 && Convert.ToInt32(r["CSLEN"]) > 0);
        }

        /// <summary>The company's fiscal entity level (the data folder when the fiscal controls hold none).</summary>
        public FiscalEntityLevel GetFiscalEntityLevel()
        {
            DataTable controls = _data.GetDataTable(_commands.Command("spCoreFiscalControls"));
            return controls.Rows.Count == 0 ? FiscalEntityLevel.DataFolderLevel : (FiscalEntityLevel)Convert.ToInt32(controls.Rows[0]["FCLEVEL"]);
        }

        /// <summary>
        /// The level of the fiscal entity an (unformatted) account belongs to: the company's level, whose prefix
        /// of the account must stand in that level's prefix table. Throws <see cref="ArgumentException"/> when it
        /// does not.
        /// </summary>
        public FiscalEntityLevel GetFiscalEntityLevel(string unformattedAccount)
        {
            FiscalEntityLevel level = GetFiscalEntityLevel();
            if (level == FiscalEntityLevel.DataFolderLevel)
            {
                return level;
            }

            FormattingService formatter = new FormattingService(_connection);
            int sections = (int)level;
            string prefix = formatter.FormatText(AccountFieldCode, sections,
                formatter.GetSectionByFieldCodeAndSectionNumber(AccountFieldCode, 3, sections, unformattedAccount));
            string letter = "ABC".Substring(sections - 1, 1);
            DataTable prefixes = _data.GetDataTable(_commands.Command("spPrefix" + letter + "For1099"));
            if (!prefixes.Rows.Cast<DataRow>().Any(r => string.Equals(Convert.ToString(r["P" + letter + "PRFX"]).Trim(), prefix, StringComparison.Ordinal)))
            {
                throw new ArgumentException("No fiscal entity " + prefix + " holds the account " + unformattedAccount + ".");
            }

            return level;
        }
    }
}
