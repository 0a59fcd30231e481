/*
 * Gives the intercompany status choices, each with a Description attribute holding its display
 * text.
 */
using System.ComponentModel;

namespace VelreLor.AccountingServices.GL.Model
{
    public enum IntercompanyStatusType
    {
        [Description("Not Intercompany")]
        NotIntercompany = 1,
        [Description("I/C Payable")]
        Payable = 2,
        [Description("I/C Receivable")]
        Receivable = 3,
        /// <summary>
        /// Both is a value of its own, not Payable and Receivable combined.
        /// </summary>
        [Description("Both")]
        Both = 4

    }
}
