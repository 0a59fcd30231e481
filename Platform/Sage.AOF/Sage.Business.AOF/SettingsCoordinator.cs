using System;
using System.Data;
using System.Globalization;
using System.IO;

namespace Sage.Business.AOF
{
    /// <summary>
    /// Reads the settings kept in a bucket: a DataSet XML file <c>&lt;bucket&gt;.xml</c> (table Setting, columns
    /// Name and Value) in the Settings folder of the user's application data.
    /// </summary>
    public class SettingsCoordinator
    {
        /// <summary>The bucket the settings are kept in.</summary>
        public string BucketName { get; set; }

        /// <summary>The value of a setting converted to the type; null when the bucket does not hold it.</summary>
        public object Load(string name, Type type, bool userSpecific)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Settings");
            string path = Path.Combine(folder, BucketName + ".xml");
            if (!File.Exists(path))
            {
                return null;
            }

            DataSet settings = new DataSet();
            settings.ReadXml(path);
            DataTable table = settings.Tables["Setting"];
            if (table == null)
            {
                return null;
            }

            foreach (DataRow row in table.Rows)
            {
                if (string.Equals(Convert.ToString(row["Name"]), name, StringComparison.OrdinalIgnoreCase))
                {
                    return Convert.ChangeType(row["Value"], type, CultureInfo.InvariantCulture);
                }
            }

            return null;
        }
    }
}
