/*
 * Reads and writes file-location records keyed by a file abbreviation through an injected
 * ICtlFileLocationsRepository. Get wraps the abbreviation in a CtlFileLocationsKey for the lookup.
 * Modify chooses between add, update and remove depending on whether the record's primary key
 * already exists and on its ask_name flag.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.ApplicationSettings
{
    using Interfaces;

    public class CtlSettingsService : ICtlSettingsService
    {
        private readonly ICtlFileLocationsRepository _fileLocationsRepository;

        public CtlSettingsService(ICtlFileLocationsRepository fileLocationsRepository)
        {
            _fileLocationsRepository = fileLocationsRepository ?? throw new ArgumentNullException(nameof(fileLocationsRepository));
        }


        public CtlFileLocations Get(string fileExtension)
        {
            if (string.IsNullOrWhiteSpace(fileExtension))
            {
                throw new ArgumentException(ValidationMessages.FileExtensionRequired);
            }

            return _fileLocationsRepository.Get(new CtlFileLocationsKey { file_abbreviation = fileExtension });
        }

        public void Modify(CtlFileLocations fileLocations)
        {
            if (fileLocations == null)
            {
                throw new ArgumentNullException(nameof(fileLocations));
            }

            if (string.IsNullOrWhiteSpace(fileLocations.file_abbreviation))
            {
                throw new ArgumentException(ValidationMessages.FileExtensionRequired);
            }

            // For an existing record, ask_name true updates it and false deletes it. A record
            // whose key is not found is added whatever its ask_name. For example, a new record
            // with ask_name false is still stored, not skipped.
            if (_fileLocationsRepository.Exists(fileLocations.PrimaryKey))
            {
                if (fileLocations.ask_name)
                {
                    _fileLocationsRepository.Update(fileLocations);
                }
                else
                {
                    _fileLocationsRepository.Remove(fileLocations.PrimaryKey);
                }
            }
            else
            {
                _fileLocationsRepository.Add(fileLocations);
            }
        }
    }
}
