/*
 * Names three prefix levels, numbered 1 to 3, with Description text matching each member name.
 */
using System.ComponentModel;

namespace VelreLor.AccountingServices.GL.Model
{
    public enum PrefixFiscalEntityLevel
    {
        [Description("PrefixA")]
        PrefixA = 1,
        [Description("PrefixAB")]
        PrefixAB = 2,
        [Description("PrefixABC")]
        PrefixABC = 3
    }
}
