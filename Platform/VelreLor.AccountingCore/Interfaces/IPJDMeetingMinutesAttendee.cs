namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// An attendee of meeting minutes, as the meeting minutes attendee repository returns it.
    /// </summary>
    public interface IPJDMeetingMinutesAttendee
    {
        /// <summary>The index of the meeting minutes the attendee belongs to.</summary>
        double MeetingMinutesIndex { get; }
    }
}
