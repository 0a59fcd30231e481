/*
 * Answers whether an interface between a named source and destination is active, asking the
 * repository only when both names are non-empty.
 */
using System;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingServices.Services
{
	public class ApplicationInterfacesSQLService : IApplicationInterfacesSQLService
	{
		private readonly IApplicationInterfacesSQLRepository _applicationInterfacesSqlRepository;

		public ApplicationInterfacesSQLService(IApplicationInterfacesSQLRepository applicationInterfacesSQLRepository)
		{
			// A null repository fails here at construction rather than on first use.
			_applicationInterfacesSqlRepository = applicationInterfacesSQLRepository ??
			                                      throw new ArgumentNullException(nameof(applicationInterfacesSQLRepository));
		}

		public bool IsApplicationInterfaceActive(string source, string destination)
		{
			// Null or empty names short-circuit to false without a repository call.
			if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(destination))
			{
				return false;
			}

			return _applicationInterfacesSqlRepository.IsApplicationInterfaceActive(source, destination);
		}
	}
}
