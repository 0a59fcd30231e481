using System;
using Unity;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using Sage.Formatting;

namespace VelreLor.AccountingServices.JC.Common
{
    public class JCGroupCostCodeService: IJCGroupCostCodeService
    {
        private readonly IFormattingService _formattingService;

        public JCGroupCostCodeService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            _formattingService = container.Resolve<IFormattingService>();
        }

        /// <param name="costCode">User entered cost code or phase code</param>
        /// <param name="sectionNumber">Indicates the COST CODE section that the cost code is in.</param>
        /// <param name="sectCount"> The length of the group code.</param>
        /// <returns>Returns the GROUP code that is associated with the supplied COST code and SECTION</returns>
        /// <remarks> This function will match a 0 if on the same line and following a 0.</remarks>
        public string GetGroupCostCode(string costCode, int sectionNumber, int sectCount)
        {
            int intCount = sectCount;

            if (intCount == -1)
            {
                intCount = _formattingService.GetSectionCount("JCM_MASTER_STANDARD_COST_CODE", "SPHASE");
            }

            string groupPart = string.Empty;
            char[] roundedCostCode = costCode.ToCharArray();

            int roundedBy = costCode.Length - 1;

            for (int intLoop = intCount + 1; intLoop >= sectionNumber; intLoop--)
            {
                int sectionLength = _formattingService.GetSectionLength(18, intLoop);

                int intMatchPos = roundedBy;

                for (; intMatchPos > roundedBy - sectionLength && intMatchPos >= 0; intMatchPos--)
                {
                    roundedCostCode[intMatchPos] = '0';
                }

                roundedBy = intMatchPos - 1;
                groupPart = string.Empty;

                // Only the final iteration's string is returned. If sectionNumber is greater than
                // intCount + 1, the loop does not run and the result is empty.
                foreach (var t in roundedCostCode)
                {
                    groupPart = groupPart + t;
                }
            }

            return groupPart;
        }

        /// <param name="costCode">User entered cost code or phase code</param>
        /// <returns>True if the code matches an existing cost code or phase group code</returns>
        /// <remarks> This function will match a 0 if on the same line and following a 0.</remarks>
        public bool IsGroupCostCode(string costCode)
        {
            int sectionNumber = 0;

            // Ignore the section number if returned.
            return IsGroupCostCode(costCode, out sectionNumber);
        }

        /// <summary>
        /// Makes sure that the cost code matches an exisitng cost code group.
        /// </summary>
        /// <param name="costCode">User entered cost code or phase code</param>
        /// <param name="sectionNumber">Outputs the section the cost code should be placed in.</param>
        /// <returns>True if the code matches an existing cost code or phase group code; also outputs the section to move the 0's to.</returns>
        /// <remarks> This function will match a 0 if on the same line and following a 0.</remarks>
        public bool IsGroupCostCode(string costCode, out int sectionNumber)
        {
            sectionNumber = 0;

            var count = _formattingService.GetSectionCount("JCM_MASTER_STANDARD_COST_CODE","SPHASE");

            // With no sections defined, nothing can be a group code.
            if (count == 0)
            {
                return false;
            }

            // The loop runs from the highest section down to 2, so the last match kept is the
            // lowest section. For example, "1000" matching at sections 3 and 2 reports 2. Section
            // 1 is never tried.
            for (int intLoop = count + 1; intLoop > 1; intLoop--)
            {
                if (GetGroupCostCode(costCode, intLoop, count) == costCode)
                {
                    sectionNumber = intLoop;
                }
            }

            if (sectionNumber > 0)
            {
                return true;
            }

            return false;
        }
    }
}
