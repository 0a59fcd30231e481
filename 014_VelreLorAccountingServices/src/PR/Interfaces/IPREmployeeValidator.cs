/*
 * Checks an employee ID string; the check returns no value.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPREmployeeValidator
    {
        void ValidateEmployee(string employeeId);
    }
}
