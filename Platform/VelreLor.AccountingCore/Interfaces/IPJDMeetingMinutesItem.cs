namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// An item of meeting minutes, as the meeting minutes item repository returns it.
    /// </summary>
    public interface IPJDMeetingMinutesItem
    {
        /// <summary>The index of the meeting minutes the item belongs to.</summary>
        double MeetingMinutesIndex { get; }
    }
}
