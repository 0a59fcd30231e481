using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Weather Site Conditions Save Request DTO record, with the fields the services use.
    /// </summary>
    public class PJFWeatherSiteConditionsSaveRequestDTO
    {
        /// <summary>Gets or sets the fr weather index.</summary>
        [PervasiveName(PervasiveName = "FR_Weather_Index")]
        public double FR_Weather_Index { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        [PervasiveName(PervasiveName = "Field_Report_Index")]
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the from time.</summary>
        [PervasiveName(PervasiveName = "From_Time")]
        public string From_Time { get; set; }

        /// <summary>Gets or sets the to time.</summary>
        [PervasiveName(PervasiveName = "To_Time")]
        public string To_Time { get; set; }

        /// <summary>Gets or sets the fr weather.</summary>
        [PervasiveName(PervasiveName = "FR_Weather")]
        public string FR_Weather { get; set; }

        /// <summary>Gets or sets the precipitation.</summary>
        [PervasiveName(PervasiveName = "Precipitation")]
        public double Precipitation { get; set; }

        /// <summary>Gets or sets the precipitation uom.</summary>
        [PervasiveName(PervasiveName = "Precipitation_UOM")]
        public string Precipitation_UOM { get; set; }

        /// <summary>Gets or sets the fr humidity.</summary>
        [PervasiveName(PervasiveName = "FR_Humidity")]
        public string FR_Humidity { get; set; }

        /// <summary>Gets or sets the fr wind.</summary>
        [PervasiveName(PervasiveName = "FR_Wind")]
        public string FR_Wind { get; set; }

        /// <summary>Gets or sets the fr sky.</summary>
        [PervasiveName(PervasiveName = "FR_Sky")]
        public string FR_Sky { get; set; }

        /// <summary>Gets or sets the temperature.</summary>
        [PervasiveName(PervasiveName = "Temperature")]
        public double Temperature { get; set; }

        /// <summary>Gets or sets the temperature uom.</summary>
        [PervasiveName(PervasiveName = "Temperature_UOM")]
        public string Temperature_UOM { get; set; }

        /// <summary>Gets or sets the fr ground cond.</summary>
        [PervasiveName(PervasiveName = "FR_Ground_Cond")]
        public string FR_Ground_Cond { get; set; }

        /// <summary>Gets or sets the fr wsc ud txt.</summary>
        [PervasiveName(PervasiveName = "FR_WSC_UD_Txt")]
        public string FR_WSC_UD_Txt { get; set; }

        /// <summary>Gets or sets the fr wsc ud dt.</summary>
        [PervasiveName(PervasiveName = "FR_WSC_UD_Dt")]
        public string FR_WSC_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr wsc ud chk.</summary>
        [PervasiveName(PervasiveName = "FR_WSC_UD_Chk")]
        public string FR_WSC_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr wsc ud num.</summary>
        [PervasiveName(PervasiveName = "FR_WSC_UD_Num")]
        public string FR_WSC_UD_Num { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        [PervasiveName(PervasiveName = "Notes")]
        public string Notes { get; set; }
    }
}
