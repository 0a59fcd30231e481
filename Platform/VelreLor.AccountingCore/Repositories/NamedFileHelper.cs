using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The helper of the company's named data files that the send-to-payroll validator is given; the
    /// validator calls none of its members.
    /// </summary>
    public class NamedFileHelper : INamedFileHelper
    {
    }
}
