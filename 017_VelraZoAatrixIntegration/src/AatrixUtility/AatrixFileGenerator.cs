/*
 * Validates the reporting parameters for an output file and builds the VER and DAT record strings.
 * The constructor rejects missing paths or dates and out-of-range year, quarter or month values.
 * It stores everything in protected fields for subclasses, creates the output folder if needed and
 * renders both records once; the VER and DAT properties then return those strings.
 * DetermineTIN_Type is a helper for subclasses that classifies a tax identifier by its length and
 * dash positions.
 */
using System;
using System.IO;
using VelraZo.AatrixIntegration.AUF_Records;

namespace AatrixUtility
{
    public class AatrixFileGenerator
    {
        protected int m_reportingYear;
        protected int m_reportingQuarter;
        protected int m_reportingMonth;
        private string _VER = string.Empty;
        private string _DAT = string.Empty;
        protected string m_dataPath = string.Empty;
        protected string m_outputPath = string.Empty;
        protected string m_startDate = string.Empty;
        protected string m_endDate = string.Empty;
        protected string m_key = string.Empty;

        public AatrixFileGenerator(string dataPath, string outputPath, string startDate, string endDate, int year, int quarter, int month, string key)
        {
            if (string.IsNullOrEmpty(dataPath))
            {
                throw new ArgumentNullException("Missing argument: dataPath cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(outputPath))
            {
                throw new ArgumentNullException("Missing argument: outputPath cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(startDate))
            {
                throw new ArgumentNullException("Missing argument: startDate cannot be null or empty.");
            }
            if (string.IsNullOrEmpty(endDate))
            {
                throw new ArgumentNullException("Missing argument: endDate cannot be null or empty.");
            }
            if (year < 1990)
            {
                throw new ArgumentOutOfRangeException("year", "Invalid year: must be greater than 1990");
            }
            // Zero is allowed for quarter and month and means that period is not set; only values
            // above zero are passed to the DAT record below.
            if (quarter < 0 || quarter > 4)
            {
                throw new ArgumentOutOfRangeException("quarter", "Invalid quarter: must be a number between 0 and 4.");
            }
            if (month < 0 || month > 12)
            {
                throw new ArgumentOutOfRangeException("month", "Invalid month: must be a number between 0 and 12.");
            }

            m_dataPath = dataPath;
            m_outputPath = outputPath;
            m_startDate = startDate;
            m_endDate = endDate;
            m_reportingYear = year;
            m_reportingQuarter = quarter;
            m_reportingMonth = month;
            // The key is stored without any check, unlike the other arguments.
            m_key = key;

            // Make sure the output folder exists.
            FileInfo outputFileInfo = new FileInfo(m_outputPath);
            DirectoryInfo outputFolderInfo = outputFileInfo.Directory;
            if (!outputFolderInfo.Exists)
            {
                outputFolderInfo.Create();
            }

            VER ver = new VER();
            decimal aufVersion = ver.GetAufVersion();
            // The record combines the version that VER reports for itself with two fixed producer
            // names.
            _VER = ver.GetRecord(aufVersion, "Sage", "Sage Timberline Office");

            DAT dat = new DAT(year, startDate, endDate);
            // A quarter and a month can both be set; the quarter is applied first, then the month.
            if (quarter > 0)
            {
                dat.SetQuarter(quarter);
            }
            if (month > 0)
            {
                dat.SetMonth(month);
            }
            _DAT = dat.GetRecord();
        }

        public string VER
        {
            get { return _VER; }
        }
        public string DAT
        {
            get { return _DAT; }
        }

        protected static string DetermineTIN_Type(string TIN, string defaultValue)
        {
            // The default is returned unless the TIN has the shape of the other kind. With default
            // "2", a 10-character value with '-' at index 2 gives "1". With any other default, an
            // 11-character value with '-' at indexes 3 and 6 gives "2". A null or empty TIN
            // returns the default unchanged.
            string retValue = defaultValue;

            if (!string.IsNullOrEmpty(TIN))
            {
                if (defaultValue == "2")
                {
                    // Since we are assuming that everyone is an employer, we know that all employer pseudo-SSNs are XX-XXXXXXX
                    if ((TIN.Length == 10) && (TIN[2] == '-'))
                    {
                        retValue = "1";
                    }
                }
                else
                {
                    // Since we are assuming that everyone is not an employer, we know that all employee SSNs are in the form XXX-XX-XXXX
                    if ((TIN.Length == 11) && (TIN[3] == '-') && (TIN[6] == '-'))
                    {
                        retValue = "2";
                    }
                }
            }
            
            return retValue;
        }
    }
}
