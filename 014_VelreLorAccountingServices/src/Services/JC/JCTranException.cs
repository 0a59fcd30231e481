/*
 * Exception for JC transaction processing errors that carries a line number alongside the message
 * and an optional inner exception.
 */
using System;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// JC Transaction Processing Exception
    /// </summary>
    public class JCTranException : Exception
    {
        public readonly int LineNumber;

        public JCTranException(int lineNo, string strErrorMessage, Exception e = null)
            : base(strErrorMessage, e)
        {
            LineNumber = lineNo;
        }
    }
}
