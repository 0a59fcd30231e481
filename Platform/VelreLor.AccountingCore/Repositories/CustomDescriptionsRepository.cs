using System;
using System.Data;
using System.Linq;
using Sage.Business.ELNETIA;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Services;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The company's terms and masks as the JC services check entries with them (a field code without a mask
    /// takes texts 30 long).
    /// </summary>
    public class CustomDescriptionsRepository : ICustomDescriptionsRepository
    {
        private const int TextLength = 30;
        private readonly CustomDescriptionService _descriptions;
        private readonly FormattingService _formatting;

        /// <summary>Reads the terms and masks of the host's data folder.</summary>
        public CustomDescriptionsRepository(IVirtualDataFolder dataFolder)
        {
            _descriptions = new CustomDescriptionService(dataFolder);
            _formatting = new FormattingService(new AccountingConnectionInfo(dataFolder.Folder, null, null));
        }

        /// <inheritdoc/>
        public bool GetCapitals(short fieldCode)
        {
            return _descriptions.GetAllCapsForField(fieldCode);
        }

        /// <summary>The formatted width of a field code's mask (sections and punctuation).</summary>
        public int GetFieldWidth(int fieldCode)
        {
            int length = _formatting.GetCustomLength(FileType.JobCost, (JobCostAttribute)fieldCode);
            return length > 0 ? length : TextLength;
        }

        /// <summary>The name of a section (from 1) of a field code's mask.</summary>
        public string GetSectionDescription(int fieldCode, int section, object value)
        {
            return _descriptions.GetSectionsForFieldCode(fieldCode, 0).ElementAtOrDefault(section - 1) ?? string.Empty;
        }

        /// <summary>Whether a value fits a field code's mask; the reason goes to <paramref name="message"/> when not.</summary>
        public bool IsValidEntry(int fieldCode, int segment, string value, ref string message)
        {
            try
            {
                _formatting.FormatText(fieldCode, segment, value);
                return true;
            }
            catch (DataException e)
            {
                message = e.Message;
                return false;
            }
        }

        /// <inheritdoc/>
        public string ReplaceCustomDescriptions(object text)
        {
            return _descriptions.GetCustomDescription(Convert.ToString(text));
        }
    }
}
