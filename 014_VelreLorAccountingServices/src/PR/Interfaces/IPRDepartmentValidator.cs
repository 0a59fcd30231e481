/*
 * Checks a department string; the check returns no value.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRDepartmentValidator
    {
        void ValidateDepartment(string department);
    }
}
