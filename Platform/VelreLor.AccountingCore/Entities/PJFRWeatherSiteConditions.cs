using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Weather Site Conditions record, with the fields the services use.
    /// </summary>
    public class PJFRWeatherSiteConditions : EntityBaseNotesAndAttachments<PJFRWeatherSiteConditionsKey>
    {
        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the fr humidity.</summary>
        public string FR_Humidity { get; set; }

        /// <summary>Gets or sets the fr sky.</summary>
        public string FR_Sky { get; set; }

        /// <summary>Gets or sets the fr weather.</summary>
        public string FR_Weather { get; set; }

        /// <summary>Gets or sets the fr wind.</summary>
        public string FR_Wind { get; set; }

        /// <summary>Gets or sets the from time.</summary>
        public string From_Time { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the precipitation.</summary>
        public double Precipitation { get; set; }

        /// <summary>Gets or sets the precipitation uom.</summary>
        public string Precipitation_UOM { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the temperature.</summary>
        public double Temperature { get; set; }

        /// <summary>Gets or sets the temperature uom.</summary>
        public string Temperature_UOM { get; set; }

        /// <summary>Gets or sets the to time.</summary>
        public string To_Time { get; set; }

        /// <summary>Gets or sets the fr ground cond.</summary>
        public string FR_Ground_Cond { get; set; }

        /// <summary>Gets or sets the fr weather index.</summary>
        public double FR_Weather_Index { get; set; }

        /// <summary>Gets or sets the fr wsc ud num.</summary>
        public string FR_WSC_UD_Num { get; set; }

        /// <summary>Gets or sets the fr wsc ud txt.</summary>
        public string FR_WSC_UD_Txt { get; set; }

        /// <summary>Gets or sets the fr wsc ud chk.</summary>
        public string FR_WSC_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr wsc ud dt.</summary>
        public string FR_WSC_UD_Dt { get; set; }
    }
}
