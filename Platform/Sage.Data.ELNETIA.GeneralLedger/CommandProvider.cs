using System;
using System.Collections.Generic;
using Sage.Data.AOF;

namespace Sage.Data.ELNETIA.GeneralLedger
{
    /// <summary>
    /// The General Ledger's commands by name: the prefix tables A, B and C (of master.glm) the 1099 tasks read,
    /// the fiscal controls and the sections of the account mask.
    /// </summary>
    public class CommandProvider : IDbCommands
    {
        private static readonly Dictionary<string, string> _commands = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "spPrefixAFor1099", "SELECT PAPRFX, PADESC FROM GLM_MASTER_PREFIX_A" },
            { "spPrefixBFor1099", "SELECT PBPRFX, PBDESC FROM GLM_MASTER_PREFIX_B" },
            { "spPrefixCFor1099", "SELECT PCPRFX, PCDESC FROM GLM_MASTER_PREFIX_C" },
            { "spCoreFiscalControls", "SELECT FCLEVEL, FCYEAR FROM GLM_MASTER_FISCAL_CONTROLS" },
            { "spAccountSections", "SELECT SECTION, CSLEN FROM CTL_TS_SECTIONS WHERE FLDCODE = 9" },
        };

        /// <summary>The text of a command ("" when the General Ledger has none of that name).</summary>
        public string Command(string commandName)
        {
            string text;
            return _commands.TryGetValue(commandName, out text) ? text : string.Empty;
        }
    }
}
