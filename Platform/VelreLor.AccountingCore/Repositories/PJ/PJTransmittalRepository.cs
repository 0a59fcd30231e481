using System;
using System.Globalization;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The transmittals of table PJD_DOCUMENT_TRANSMITTAL, keyed by their index.
    /// </summary>
    public class PJTransmittalRepository : PervasiveRepository<PJTransmittal, PJTransmittalKey>, IPJTransmittalRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJTransmittal), "PJD_DOCUMENT_TRANSMITTAL")
            .Key("TID", "PrimaryKey.TransmittalIndex")
            .Column("TJOB", "JobIndex")
            .Column("TNUM", "Number")
            .Column("TTDATE", "Date")
            .Column("TSUB", "Subject")
            .Column("TOTHR", "SendingOther")
            .Column("TOTHER", "SendingOtherDesc");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJTransmittalRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The transmittal with the index, or null.</summary>
        public PJTransmittal Get(double transmittalIndex)
        {
            return Get(new PJTransmittalKey { TransmittalIndex = transmittalIndex });
        }

        /// <summary>The number after the highest number of the job's transmittals ("1" for a job with none).</summary>
        public string GetNextTransmittalNumberByJob(object jobIndex)
        {
            double job = Convert.ToDouble(jobIndex, CultureInfo.InvariantCulture);
            long last = 0;
            foreach (PJTransmittal transmittal in Where(t => t.JobIndex == job))
            {
                long number;
                if (long.TryParse((transmittal.Number ?? string.Empty).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                {
                    last = Math.Max(last, number);
                }
            }

            return (last + 1).ToString(CultureInfo.InvariantCulture);
        }
    }
}
