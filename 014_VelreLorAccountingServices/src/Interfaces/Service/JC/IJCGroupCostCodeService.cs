/*
 * Tests whether a cost code is a group code and builds a group code from a section number and a
 * section count.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.JC
{

    public interface IJCGroupCostCodeService : IService
    {
        bool IsGroupCostCode(string costCode);
        /// <summary>
        /// Also returns a section number through out; the single-argument overload gives only the
        /// flag.
        /// </summary>
        bool IsGroupCostCode(string costCode, out int sectionNumber);
        string GetGroupCostCode(string costCode, int sectionNumber, int sectCount);
    }
}
