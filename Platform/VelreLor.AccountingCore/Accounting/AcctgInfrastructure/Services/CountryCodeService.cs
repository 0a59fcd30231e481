using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Services
{
    /// <summary>
    /// The country codes of addresses.
    /// </summary>
    public class CountryCodeService : ICountryCodeService
    {
    }
}
