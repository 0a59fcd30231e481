using Unity;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingService.Logs;
using VelreLor.AccountingServices.Interfaces.Service;
using VelreLor.AccountingServices.Interfaces.Service.AB;
using System;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Services.AB
{
    /// <summary>
    /// Flags a new contact name as a likely duplicate by comparing it against every stored contact
    /// name with an edit distance.
    /// </summary>
    public class ABNameVerificationService : IABNameVerificationService
    {
        ///<summary>
        /// Private member variable of type ABContactRepository
        ///</summary>
        private readonly IABContactRepository _abContactRepository;

        /// <summary>
        /// Constructor of the ABNameVerificationService class.
        /// </summary>
        /// <param name="container">The UnityContainer</param>
        public ABNameVerificationService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            _abContactRepository = container.Resolve<IABContactRepository>();
        }

        /// <summary>
        /// Protected Constructor of the ABNameVerificationService class.
        /// </summary>
        /// <param name="abContactRepository">ABContactRepository instance</param>

        protected ABNameVerificationService(IABContactRepository abContactRepository)
        {
            _abContactRepository = abContactRepository;
        }
        /// <summary>
        /// Returns the Levenshtein distance: the fewest single-character insertions, deletions or
        /// substitutions turning input into existing. The comparison is case-sensitive, so "smith"
        /// and "Smith" are one edit apart. For example, "Jon" against "John" gives 1.
        /// </summary>
        public int CalculateSimilarity(string input, string existing)
        {
            // Check if strings are empty and return length
            if (string.IsNullOrEmpty(input))
            {
                // Null and empty count alike, so two null names are distance 0.
                return string.IsNullOrEmpty(existing) ? 0 : existing.Length;
            }
            if (string.IsNullOrEmpty(existing))
            {
                return input.Length;
            }

            int inputLength = input.Length;
            int existingLength = existing.Length;

            // Cell [x, y] holds the distance between the first x chars of input and the first y
            // chars of existing; the extra row and column stand for the empty prefix.
            int[,] distance = new int[inputLength + 1, existingLength + 1];

            // Initialize the matrix
            for (int x = 0; x <= inputLength; x++)
            {
                distance[x, 0] = x;
            }
            for (int y = 1; y <= existingLength; y++)
            {
                distance[0, y] = y;
            }

            // Compute the Levenshtein distance
            for (int x = 1; x <= inputLength; x++)
            {
                for (int y = 1; y <= existingLength; y++)
                {
                    int cost = (existing[y - 1] == input[x - 1]) ? 0 : 1;
                    int deletion = distance[x - 1, y] + 1;
                    int insertion = distance[x, y - 1] + 1;
                    int substitution = distance[x - 1, y - 1] + cost;
                    distance[x, y] = Math.Min(Math.Min(deletion, insertion), substitution);
                }
            }

            return distance[inputLength, existingLength];
           
        }

        /// <summary>
        /// With no contacts stored, minDistance stays int.MaxValue and the name is never a
        /// duplicate. An exact match gives 0, and a null or empty input matches any contact name of
        /// fewer than three characters.
        /// </summary>
        public bool CheckNameForDuplicate(string inputName)
        {
            IEnumerable<ABContact> allContacts = _abContactRepository.GetAllContacts();

            // Only the closest name matters; whichever contact produced it is not kept.
            int minDistance = int.MaxValue;

            // Iterate through all contacts to find minimum distance
            foreach (var contact in allContacts)
            {
                int distance = CalculateSimilarity(inputName, contact.Contact_name);
                if (distance < minDistance)
                {
                    minDistance = distance;
                }
            }

            // A threshold for similarity to be considered a duplicate
            const int SimilarityThreshold = 3;

            // If the minimum distance is less than the threshold, consider it a duplicate
            if (minDistance < SimilarityThreshold)
            {
                // Distances 0, 1 and 2 count as duplicates, so "Jonson" against "Johnson" (1) is
                // flagged, while a name three edits away is not.
                return true;
            }

            return false;
           
        }
    }
}
