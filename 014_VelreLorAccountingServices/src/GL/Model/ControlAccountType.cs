using System.ComponentModel;

namespace VelreLor.AccountingServices.GL.Model
{
    /// <summary>
    /// Description text serves as the display label. The numbers are stored and must not shift.
    /// </summary>
    public enum ControlAccountType
    {
        [Description("JC Cost Control Account")]
        JobCost = 1,
        [Description("AP Control Account")]
        AccountsPayable = 2,
        [Description("AR Control Account")]
        AccountsReceivable = 3,
        [Description("Revenue Control Account")]
        Revenue = 4,
        [Description("Cash Control Account")]
        Cash = 5,
        [Description("Other Control Account")]
        Other = 6,
        /// <summary>The job cost control account, as the JC setup windows name it.</summary>
        JC = JobCost,
        /// <summary>The job cost (expense) control account, as the JC setup windows name it.</summary>
        Expense = JobCost
    }
}
