using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.EQ;

namespace VelreLor.AccountingServices.EQ
{
	// SAGE300-185 - Ported from Legacy KYEQCalc.cls
	/// <summary>
	/// EQ Service
	/// </summary>
	public class EQService : IEQService, IService
	{
		IEQStandardRevenueCodeListRepository _eqStandardRevenueCodeListRepository;

		/// <summary>
		/// EQService Constructor
		/// </summary>
		/// <param name="container">The unity container.</param>
		public EQService(IUnityContainer container)
		{
			if (container == null)
				throw new ArgumentNullException(nameof(container));

			// The repository is resolved once in the constructor; a failed resolution throws here,
			// not on first use.
			_eqStandardRevenueCodeListRepository = container.Resolve<IEQStandardRevenueCodeListRepository>();
		}

		/// <summary>
		/// Retrieves all the Equipment Standard Revenue Code List
		/// </summary>
		/// <returns>List of Equipment Standard Revenue Codes</returns>
		public async Task<IEnumerable<EQStandardRevenueCodeList>> GetAllEQStandardRevenueCodeListAsync()
		{
			// The repository call is synchronous and is run on the thread pool so callers can
			// await it.
			return await Task.Run(() => {
				return _eqStandardRevenueCodeListRepository.GetAllEQStandardRevenueCodeList();
			});
		}
	}
}
