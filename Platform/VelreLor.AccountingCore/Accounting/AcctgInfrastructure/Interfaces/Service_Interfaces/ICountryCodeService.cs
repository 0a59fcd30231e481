namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// The country codes of addresses (the cost code setup window registers it for its pages).
    /// </summary>
    public interface ICountryCodeService
    {
    }
}
