/*
 * Holds one settings row as it passes between callers and the settings stored procedures. Id and
 * RowVersion come from the stored row, the string fields name and scope the setting, and each
 * nullable value field maps to one typed column, where null means no value.
 */
using System;

namespace VelreLor.Mobile.SettingsService
{
    /// <summary>
    /// A proxy class to map the Setting DataSet
    /// </summary>
    public class Setting
    {
        public Guid? Id { get; set; }
        public byte[] RowVersion { get; set; }
        public string Name { get; set; }
        public string Product { get; set; }
        public string User { get; set; }
        public string Machine { get; set; }
        public string Desktop { get; set; }
        public bool? BoolValue { get; set; }
        public long? IntValue { get; set; }
        public decimal? NumberValue { get; set; }
        public DateTime? DateValue { get; set; }
        public TimeSpan? TimeValue { get; set; }
        public DateTime? DateTimeValue { get; set; }
        public Guid? GuidValue { get; set; }
        public string TextValue { get; set; }
    }
}
