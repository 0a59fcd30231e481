using System;
using System.Linq;
using System.Text.RegularExpressions;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC.Helper;

namespace VelreLor.AccountingServices.Services.JC.Helper
{
    /// <summary>
    /// Represents a Helper class that contains functions and variables necessary for formatting and validating the JCJob Id. 
    /// </summary>
    public class JCJobFormattingHelper : IJCJobFormattingHelper
    {
        private readonly ISQLCustomDescriptionService _customDescriptionService;

        /// <summary>
        /// Constructors for the JCJobFormattingHelper class.
        /// </summary>
        /// <param name="customDescriptionService">The custom description service.</param>
        public JCJobFormattingHelper(ISQLCustomDescriptionService customDescriptionService)
        {
            _customDescriptionService = customDescriptionService;
        }

        /// <summary>
        /// Gets the length of the unformatted JC job id.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public int GetUnformattedIDExpectedLength(int code)
        {
            try
            {
                var sections = _customDescriptionService.GetSectionsForFieldCode(code, 0);
                var length = 0;

                if (sections == null)
                {
                    return length;
                }

                // Every section's length adds to the expected digit count. For sections of
                // lengths 4, 3 and 2 the result is 9.
                for (var i = 0; i < sections.Count(); i++)
                {
                    length = length + sections.ElementAt(i).Length;
                }

                return length;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Determines whether the specified job's format is valid. 
        /// </summary>
        /// <param name="job">The job's id.</param>
        /// <returns>
        ///   <c>true</c> if the specified job format is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsJobFormatValid(string job)
        {
            // Null or empty input fails before the layout is read.
            if (string.IsNullOrEmpty(job))
            {
                return false;
            }

            var result = true;
            try
            {
                // Field code 16 selects the job-number layout; the same code is passed to
                // FormatText below, and the two must match.
                var expectedLength = GetUnformattedIDExpectedLength(16);
                // Strips every non-digit, so only the digit count is compared; letters typed into
                // the job number are not counted. Example: "12-345" gives "12345", length 5.
                var unformattedJobNum = new Regex(@"[^\d]").Replace(job, string.Empty);

                if (expectedLength != unformattedJobNum.Length)
                {
                    result = false;
                }
                else
                {
                    // Builds a sample of the correct formatted shape by formatting expectedLength
                    // placeholder characters; its length and separator positions are the reference
                    // for the job.
                    var formattedCorrectJobNumber = _customDescriptionService.FormatText(16, 0, new string('x', expectedLength));

                    if (job.Length != formattedCorrectJobNumber.Length)
                    {
                        result = false;
                    }
                    else
                    {
                        // Only separator positions are compared: characters matching letters,
                        // digits or space are placeholder slots and are skipped, while any other
                        // character must appear at the same index in the job.
                        for (var i = 0; i <= formattedCorrectJobNumber.Length - 1; i++)
                        {
                            var reg = new Regex("^[a-zA-Z0-9 ]*$");
                            if (!reg.IsMatch(formattedCorrectJobNumber[i].ToString()))
                            {
                                if (formattedCorrectJobNumber[i].ToString() != job[i].ToString())
                                {
                                    result = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }

    }
}
