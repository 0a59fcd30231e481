namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// A secondary vendor of a job cost commitment.
    /// </summary>
    public class JCSecondaryVendor
    {
    }
}
