namespace VelreLor.AccountingServices.Interfaces
{
    /// <summary>
    /// Marks an interface as a service of this part; it carries no members of its own.
    /// </summary>
    public interface IService
    {
    }
}
