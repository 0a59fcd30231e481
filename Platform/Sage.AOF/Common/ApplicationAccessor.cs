using System.IO;
using Sage.Business.ELNETIA;
using Sage.Data.ELNETIA;

namespace VelraZo.ApplicationAccessor
{
    /// <summary>
    /// Tells which applications the open company has installed.
    /// </summary>
    public static class ApplicationAccessor
    {
        /// <summary>
        /// True when the company has the application's master data file (master.&lt;code&gt;m, e.g. master.jcm for "JC")
        /// in the folder its file location names.
        /// </summary>
        public static bool IsApplicationInstalled(string applicationCode)
        {
            AccountingConnectionInfo connection = ELNETIASessionFactory.GetELNETIASession().CompanyDataFolderConnection;
            string abbreviation = applicationCode + "M";
            string folder = new FileLocationServices(connection).GetDataFileLocation(abbreviation);
            return PervasiveFileOpener.FindFile(folder, "master." + abbreviation) != null;
        }
    }
}
