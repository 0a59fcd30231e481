/*
 * Reads strings from the assembly's embedded string table and passes each one through
 * FormattingService.ReplaceDescriptions before returning it.
 */
using Sage.Data.ELNETIA;
using System.Text;
using System.Resources;
using System.Reflection;
using Sage.Data.ELNETIA.Transactional;

namespace Sage.Business.ELNETIA.ProjectManagement
{
    #region PJBusinessResources class

    public class PJBusinessResources
    {
        private ResourceManager _resources;
        private FormattingService _fs;

        public PJBusinessResources()
        {
            _fs = new FormattingService();
        }

        public string GetString(string id)
        {
            return _fs.ReplaceDescriptions(Resources.GetString(id));
        }

        private ResourceManager Resources
        {
            get
            {
                if (_resources == null)
                {
                    // Created on first use and reused for this instance. The base name must match
                    // the embedded resource, or lookups throw a missing-resource exception.
                    _resources = new ResourceManager("Sage.Business.ELNETIA.ProjectManagement.Resources.StringTable", Assembly.GetExecutingAssembly());
                }
                return _resources;
            }
        }
    }
    #endregion

}
