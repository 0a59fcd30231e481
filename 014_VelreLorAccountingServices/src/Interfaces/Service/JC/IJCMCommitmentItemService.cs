/*
 * Reads commitment items by a double document index or by five strings, saves a DTO and returns
 * one, and hands out item numbers per commitment.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface IJCMCommitmentItemService
    {
        JCMCommitmentItemPassedDTO GetByCommitmentItemDocIndex(Double commitmentItemDocIndex);

        IList<JCMCommitmentItemPassedDTO> GetCommitmentItems(string commitment, string job, string extra,
            string costCode, string category);

        /// <summary>
        /// Returns a ushort, so item numbers range from 0 to 65535.
        /// </summary>
        ushort GetAndIncrementLastItemNumber(string commitment);

        /// <summary>
        /// Returns a DTO, so callers should use the result rather than the instance they passed in.
        /// </summary>
        JCMCommitmentItemPassedDTO Save(JCMCommitmentItemPassedDTO dto);
    }
}
