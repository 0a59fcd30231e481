namespace Sage.Business.ELNETIA.Entities.GeneralLedger
{
    /// <summary>
    /// The General Ledger account table (GLM_MASTER_ACCOUNT).
    /// </summary>
    public static class AccountTable
    {
        /// <summary>
        /// The account mask: its field code in CTL_TS_SECTIONS and the mask segments of its prefixes. The
        /// sections 1 to 3 of the mask are the prefixes A, B and C, 4 the base account and 5 the suffix; a
        /// segment n is the first n sections.
        /// </summary>
        public static class AccountConstants
        {
            /// <summary>The field code of the account mask.</summary>
            public const int FieldCode = 9;

            /// <summary>The whole prefix: sections A, B and C.</summary>
            public const int FullPrefix = 3;

            /// <summary>Prefix A: the first section.</summary>
            public const int PrefixA = 1;

            /// <summary>Prefixes A and B: the first two sections.</summary>
            public const int PrefixAB = 2;

            /// <summary>Prefixes A, B and C: the first three sections.</summary>
            public const int PrefixABC = 3;
        }
    }
}
