/*
 * Holds the choice returned by the use-allocation window: cancel, or allocate one or all uses.
 */
namespace VelreLor.LicenseAdmin.ViewModels
{
    public enum AllocationCountResult
    {
        Cancel,
        AllocateOneUse,
        AllocateAllUses
    }
}
