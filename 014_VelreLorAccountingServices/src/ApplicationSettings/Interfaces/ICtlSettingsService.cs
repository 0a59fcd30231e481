using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    /// <summary>
    /// Settings for file locations, identified by file extension.
    /// </summary>
    public interface ICtlSettingsService
    {
        /// <summary>
        /// Modify Application Setting of the SDF based off of the entity.
        /// </summary>
        /// <param name="fileLocations">CtlFileLocations entity with FileType and parent OutputPath for settings modification use case.</param>
        void Modify(CtlFileLocations fileLocations);

        /// <summary>
        /// Get's CtlFileLocations from the Repository based on the fileExtension code to uniquely identify 
        /// </summary>
        /// <param name="fileExtension">File Extension and FileType unique identifyer to fetch record.</param>
        /// <returns>Entity pertaining to DB record of similarly coded to the file extension value.</returns>
        CtlFileLocations Get(string fileExtension);
    }
}
