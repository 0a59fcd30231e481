/*
 * Reads and saves job cost commitment items, converting between repository entities and passed
 * DTOs through the mapper in both directions. Item numbers come from the repository's last number
 * for a commitment, advanced by a sectioned number service built here with a maximum length of 12.
 * Save treats a document index of 0 as a new item and takes a fresh index from the key factory;
 * otherwise it updates the stored row. Either way it re-reads the record so the returned DTO
 * reflects what was stored.
 */
using System.Collections.Generic;
using System.Linq;
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Services.PJ;
using VelreLor.AccountingServices.Helpers;

namespace VelreLor.AccountingServices.Services.JC
{
    public class JCMCommitmentItemService : IJCMCommitmentItemService
    {
        private readonly IJCMCommitmentItemRepository jcmCommitmentItemRepository;
        private readonly IPJSectionedNumberService pjSectionedNumberService;
        private readonly IJCMCommitmentItemMapper jcmCommitmentItemMapper;
        private readonly IPJKeyFactoryRepository pjKeyFactoryRepository;
        /// <summary>
        /// Field initializers run before either constructor body, so both constructors see 12 when
        /// they create the sectioned number service.
        /// </summary>
        private readonly int m_MaxLength = 12;

        /// <summary>
        /// Resolves dependencies from the Unity container without the null checks the protected
        /// constructor applies.
        /// </summary>
        public JCMCommitmentItemService(IUnityContainer container)
        {
            jcmCommitmentItemRepository = container.Resolve<IJCMCommitmentItemRepository>();
            pjSectionedNumberService = new PJSectionedNumberService(m_MaxLength);
            jcmCommitmentItemMapper = container.Resolve<IJCMCommitmentItemMapper>();
            pjKeyFactoryRepository = container.Resolve<IPJKeyFactoryRepository>();
        }

        protected JCMCommitmentItemService(IJCMCommitmentItemRepository jcmCommitmentItemRepository, IJCMCommitmentItemMapper jcmCommitmentItemMapper
            , IPJKeyFactoryRepository pjKeyFactoryRepository)
        {
            ValidateParameter.IsNotNull(jcmCommitmentItemRepository, "jcmCommitmentItemRepository");
            ValidateParameter.IsNotNull(jcmCommitmentItemMapper, "jcmCommitmentItemMapper");
            ValidateParameter.IsNotNull(pjKeyFactoryRepository, "pjKeyFactoryRepository");

            this.jcmCommitmentItemRepository = jcmCommitmentItemRepository;
            this.pjSectionedNumberService = new PJSectionedNumberService(m_MaxLength);
            this.jcmCommitmentItemMapper = jcmCommitmentItemMapper;
            this.pjKeyFactoryRepository = pjKeyFactoryRepository;
        }

        public ushort GetAndIncrementLastItemNumber(string commitment)
        {
            var lastItem = jcmCommitmentItemRepository.GetLastItemNumber(commitment);
            var nextItem = pjSectionedNumberService.IncrementLast(lastItem);
            var item = (ushort)0;
            // TryParse fails for text that is not a plain number or exceeds 65535, e.g. a next
            // value of "70000", and the method then returns 0.
            if (ushort.TryParse(nextItem, out item))
            {
                return item;
            }
            return 0;
        }

        public JCMCommitmentItemPassedDTO GetByCommitmentItemDocIndex(double commitmentItemDocIndex)
        {
            var apCommitmentItem = jcmCommitmentItemRepository.GetByCommitmentItemDocIndex(commitmentItemDocIndex);

            // Null when no item has that document index.
            if (apCommitmentItem != null)
            {
                return jcmCommitmentItemMapper.Map(apCommitmentItem);
            }

            return null;
        }

        public IList<JCMCommitmentItemPassedDTO> GetCommitmentItems(string commitment, string job, string extra, string costCode, string category)
        {
            var items = jcmCommitmentItemRepository.GetCommitmentItems(commitment, job, extra, costCode, category);
            var apCommitmentItems = new List<JCMCommitmentItemPassedDTO>();

            // Entities are mapped in repository order; with no matches the new, empty list is
            // returned rather than null.
            if (items.Any())
            {
                foreach (var apCommitmentItem in items)
                {
                    var jcmCommitmentItemDTO = jcmCommitmentItemMapper.Map(apCommitmentItem);
                    apCommitmentItems.Add(jcmCommitmentItemDTO);
                }
            }

            return apCommitmentItems;
        }

        public JCMCommitmentItemPassedDTO Save(JCMCommitmentItemPassedDTO dto)
        {
            var entity = jcmCommitmentItemMapper.Map(dto);
            if (entity != null)
            {
                if (entity.CI_Doc_Index.Equals(0))
                {
                    var key = new PJKeyFactoryKey { Name = "PJ Document" };
                    // The "PJ Document" key factory is advanced first and its LastIndex becomes
                    // the item's index, so the index is set before Add inserts the row.
                    var keyFactory = pjKeyFactoryRepository.IncrementIndex(key);
                    entity.CI_Doc_Index = keyFactory.LastIndex;
                    jcmCommitmentItemRepository.Add(entity);
                }
                else
                {
                    // The stored Row_ID is copied onto the mapped entity so the update targets the
                    // existing row.
                    var originalRec = jcmCommitmentItemRepository.GetByCommitmentItemDocIndex(entity.CI_Doc_Index);
                    entity.Row_ID = originalRec.Row_ID;
                    jcmCommitmentItemRepository.Update(entity);
                }
                // Re-reading by index returns the stored state mapped back to a DTO.
                return GetByCommitmentItemDocIndex(entity.CI_Doc_Index);
            }
            // Reached when the mapper yields no entity; nothing is written.
            return null;
        }
    }
}
