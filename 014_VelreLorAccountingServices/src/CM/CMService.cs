using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.CM
{
	// SAGE300-25 - Ported from Legacy KYCMCalc.cls
	/// <summary>
	/// CM Service
	/// </summary>
	public class CMService: ICMService, IService
	{
		ICMBankListRepository _cmBankListRepository;

		/// <summary>
		/// CMService Constructor
		/// </summary>
		/// <param name="container">The unity container.</param>
		public CMService(IUnityContainer container)
		{
			if (container == null)
				throw new ArgumentNullException(nameof(container));

			// The repository is resolved once, at construction.
			_cmBankListRepository = container.Resolve<ICMBankListRepository>();
		}

		/// <summary>
		/// Retrieve all the CMBankList with ValidAPBankAccount is equals to true. 
		/// </summary>
		/// <returns>List of validated CMBankList for assigned to CE company</returns>
		public async Task<IEnumerable<CMBankList>> GetCMBankListForAPAsync()
		{
			return await Task.Run(() => {
				IEnumerable<CMBankList> cmBankLists = _cmBankListRepository.GetAllCMBankList();
				// Only accounts flagged as valid for payables are returned; the filter is deferred
				// and runs when the result is enumerated.
				return cmBankLists.Where(b => b.ValidAPBankAccount);
			});
		}
	}
}
