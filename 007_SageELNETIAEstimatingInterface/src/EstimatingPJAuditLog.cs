/*
 * Keeps timestamped text entries in an in-memory buffered writer and writes them to a file on
 * demand. Each constructor writes one entry first: the resource title or the caller's title.
 * AddStartEntry and AddEndEntry add fixed resource messages around the entries callers add. The
 * parameterless SaveAudit picks a file name in the estimating log folder that does not exist yet,
 * and SaveAudit(string) writes the whole buffer to a path the caller gives.
 */
namespace Sage.ELNETIA.EstimatingInterface
{
    using Sage.ELNETIA.EstimatingInterface.Resources;
    using Sage.Configuration;
    using Sage.IO;
    using Sage.StringUtility;
    using System;
    using System.Globalization;
    using System.IO;

    public class EstimatingPJAuditLog
    {
        private const string m_baseFilename = "EstimatingPJ";
        /// <summary>
        /// Holds every entry until SaveAudit is called, so nothing reaches disk before that.
        /// </summary>
        private Sage.IO.IBufferedStringWriter m_auditLogWriter = new BufferedStringWriter();

        public EstimatingPJAuditLog()
        {
            this.AddAuditEntry(Strings.AuditLogTitle);
        }

        public EstimatingPJAuditLog(string title)
        {
            this.AddAuditEntry(title);
        }

        public void AddAuditEntry(string text)
        {
            // Each line is the current time in the "u" (sortable) pattern, then " - ", the text
            // and a trailing space.
            string str = string.Format(CultureInfo.CurrentCulture, "{0} - {1} ", new object[] { DateTime.Now.ToString("u", CultureInfo.CurrentCulture), text });
            this.m_auditLogWriter.WriteLine(str);
        }

        public void AddEndEntry(bool isSuccessful)
        {
            if (isSuccessful)
            {
                this.AddAuditEntry(Strings.AuditSuccess);
            }
            else
            {
                this.AddAuditEntry(Strings.AuditFailure);
            }
        }

        public void AddStartEntry()
        {
            this.AddAuditEntry(Strings.AuditPrepare);
        }

        /// <summary>
        /// Tries the date-based name with no suffix, then with suffixes 1 up to 9999, and returns
        /// the first folder path that does not exist; for example, if the plain name and suffix 1
        /// are taken, the name ending "_2.txt" is returned.
        /// </summary>
        private static string createUniqueLogFilename()
        {
            string path = "";
            string shortDateString = DateTime.Now.ToShortDateString();
            // Only '/' is swapped for '_', so that a short date pattern using slashes still gives
            // a single file name.
            shortDateString = shortDateString.Replace('/', '_');
            string fileName = string.Format(CultureInfo.CurrentCulture, "{0}_{1}.txt", new object[] { m_baseFilename, shortDateString });
            for (int i = 0; i < 0x2710; i++)
            {
                if (i == 0)
                {
                    fileName = string.Format(CultureInfo.CurrentCulture, "{0}_{1}.txt", new object[] { m_baseFilename, shortDateString });
                }
                else
                {
                    fileName = string.Format(CultureInfo.CurrentCulture, "{0}_{1}_{2}.txt", new object[] { m_baseFilename, shortDateString, i });
                }
                path = Paths.Estimating.LogfileFolderItem(fileName);
                if (!File.Exists(path))
                {
                    break;
                }
                // Reset so that the method returns null when all 10000 candidates already exist.
                path = null;
            }
            return path;
        }

        public void SaveAudit()
        {
            this.SaveAudit(createUniqueLogFilename());
        }

        public void SaveAudit(string fullPathToDocumentFile)
        {
            StringFileUtils.SaveStringWriter(this.m_auditLogWriter, fullPathToDocumentFile);
        }
    }
}
