using System;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingService.Logs;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service;
using VelreLor.AccountingServices.Interfaces.Service.AB;


namespace VelreLor.AccountingServices.Services.AB
{
    /// <summary>
    /// To provide service for AB table from 'Address Book Contact'(CHAB05010).
    /// </summary>
    public class ABService : IABService, IService
    {
        /// <summary>
        /// Private member variable of type ABGroupRepository
        /// </summary>
        private IABGroupRepository _abGroupRepository;
        /// <summary>
        /// Both repositories are resolved once at construction and shared by every call, including
        /// the background tasks.
        /// </summary>
        private IABContactRepository _abContactRepository;

        /// <summary>
        /// Constructor of the ABService class.
        /// </summary>
        /// <param name="container">The UnityContainer</param>
        public ABService(IUnityContainer container)
        {
            // Checked before resolving so a missing container raises ArgumentNullException rather
            // than NullReferenceException.
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            _abGroupRepository = container.Resolve<IABGroupRepository>();
            _abContactRepository = container.Resolve<IABContactRepository>();
        }

        /// <summary>
        /// Adds ABGroup to the repository.
        /// </summary>
        /// <param name="group">The ABGroup entity to add.</param>
        public async Task AddGroupAsync(ABGroup group)
        {

            // Validated before Task.Run so the exception is raised on the caller's thread and
            // comes from this method rather than from the background task.
            if (group == null)
            {
                throw new ArgumentNullException("group");
            }

            // run the add operation in another thread
            await Task.Run(() =>
                {
                    // The repository call runs on a thread-pool thread; any exception it throws
                    // surfaces when the returned task is awaited.
                    _abGroupRepository.Add(group);
                });
        }

        /// <summary>
        /// Adds ABContact  to the repository.
        /// </summary>
        /// <param name="contact">The ABContact entity to add.</param>
        public async Task AddContactAsync(ABContact contact)
        {

            if (contact == null)
            {
                throw new ArgumentNullException("contact");
            }

            // run the add operation in another thread
            await Task.Run(() =>
            {
                _abContactRepository.Add(contact);
            });
        }
    }
}
