/*
 * Builds one tab-delimited record line from a record type and a field map. GenerateRecordFile
 * fetches the type's definition, a string array whose first entry is written as-is and whose other
 * entries are field names looked up in an AssemblerMap. Missing fields come back empty, so a
 * record's column count depends only on its definition, not on what the map holds. AssemblerMap's
 * setter is protected, so maps are filled by derived classes and only read here.
 */
using System.Text;
using System.Collections.Generic;

namespace VelraZo.AatrixIntegration
{
    public class Assembler
    {
        /// <summary>
        /// Every member has a matching case in GetRecordDefiniton; a new member added without a
        /// case makes that record type return null.
        /// </summary>
        public enum eRecordType
        {
            AGG,
            ALE,
            CMP,
            GTO,
            CSI,
            CSP,
            CLI,
            CLP,
            CJI,
            CFB,
            DGE,
            ECI,
            ECV,
            EMP,
            GEN,
            ESI,
            ELI,
            EJW,
            EFB,
            EFF,
            FFD,
            OCP,
            PYR,
            RCP,
            RIG,
            RIS,
            RDG,
            RDS,
            RMG,
            RMS,
            ROE,
            T50
        }

        /// <summary>
        /// This function uses the given record type and referenced data map to assemble
        /// a record and return it as a string.
        /// </summary>
        public static string GenerateRecordFile(eRecordType recordType, AssemblerMap dataMap)
        {
            // The first element is the record code and the remaining elements are field names
            // looked up in the data map, so field order in the output follows the definition array
            // exactly.
            string[] recordDefintion = GetRecordDefiniton(recordType);

            StringBuilder s = new StringBuilder();
            s.Append(recordDefintion[0] + "\t");  //Always starts with record code + delimiter

            // Example: definition {"EMP", "A", "B"} with A mapped to "1" and B absent builds
            // "EMP\t1\t\t". The cut below turns that into "EMP\t1\t", so the empty last column is
            // kept.
            for (int i = 1; i < recordDefintion.Length; i++)
            {
                // Each value is appended as returned, so an unset field still occupies its column
                // as an empty string.
                string field = dataMap.GetData(recordDefintion[i]);
                s.Append(field + "\t");
            }

            string sNew = s.ToString();
            // Exactly one character is removed, and the text always ends in a tab at this point,
            // so a definition holding only the code returns just the code.
            sNew = sNew.Substring(0, sNew.Length - 1);  //Truncate terminating tab
            return sNew;

        }

        /// <summary>
        /// This function returns the record definition for the corresponding record type.
        /// </summary>
        private static string[] GetRecordDefiniton(Assembler.eRecordType recordType)
        {
            // A value without a case falls through to the null return.
            switch (recordType)
            {
                case eRecordType.AGG:
                    return Assemblers.AGG.Definition();
                case eRecordType.ALE:
                    return Assemblers.ALE.Definition();
                case eRecordType.CMP:
                    return Assemblers.CMP.Definition();
                case eRecordType.GTO:
                    return Assemblers.GTO.Definition();
                case eRecordType.CSI:
                    return Assemblers.CSI.Definition();
                case eRecordType.CSP:
                    return Assemblers.CSP.Definition();
                case eRecordType.CLI:
                    return Assemblers.CLI.Definition();
                case eRecordType.CLP:
                    return Assemblers.CLP.Definition();
                case eRecordType.CJI:
                    return Assemblers.CJI.Definition();
                case eRecordType.CFB:
                    return Assemblers.CFB.Definition();
                case eRecordType.DGE:
                    return Assemblers.DGE.Definition();
                case eRecordType.ECI:
                    return Assemblers.ECI.Definition();
                case eRecordType.ECV:
                    return Assemblers.ECV.Definition();
                case eRecordType.EMP:
                    return Assemblers.EMP.Definition();
                case eRecordType.GEN:
                    return Assemblers.GEN.Definition();
                case eRecordType.ESI:
                    return Assemblers.ESI.Definition();
                case eRecordType.ELI:
                    return Assemblers.ELI.Definition();
                case eRecordType.EJW:
                    return Assemblers.EJW.Definition();
                case eRecordType.EFB:
                    return Assemblers.EFB.Definition();
                case eRecordType.EFF:
                    return Assemblers.EFF.Definition();
                case eRecordType.FFD:
                    return Assemblers.FFD.Definition();
                case eRecordType.OCP:
                    return Assemblers.OCP.Definition();
                case eRecordType.PYR:
                    return Assemblers.PYR.Definition();
                case eRecordType.RCP:
                    return Assemblers.RCP.Definition();
                case eRecordType.RIG:
                    return Assemblers.RIG.Definition();
                case eRecordType.RIS: return Assemblers.RIS.Definition();
                case eRecordType.RDS: return Assemblers.RDS.Definition();
                case eRecordType.RDG:
                    return Assemblers.RDG.Definition();
                case eRecordType.RMG:
                    return Assemblers.RMG.Definition();
                case eRecordType.RMS:
                    return Assemblers.RMS.Definition();
                case eRecordType.ROE:
                    return Assemblers.ROE.Definition();
                case eRecordType.T50:
                    return Assemblers.T50.Definition();
            }
            // Reached only for values cast to eRecordType outside its declared members;
            // GenerateRecordFile then throws NullReferenceException when it indexes the result.
            return null;
        }
    }

    /// <summary>
    /// This class is simply a wrapper around a dictionary object. The key and
    /// value are strings.
    /// </summary>
    public class AssemblerMap
    {

        /// <summary>
        /// Uses the default case-sensitive string comparer, so field names must match the
        /// definition entries exactly.
        /// </summary>
        Dictionary<string, string> map = new Dictionary<string, string>();

        public AssemblerMap()
        {

        }

        protected void SetData(string fieldName, string value)
        {
            // Dictionary.Add throws ArgumentException on a duplicate field name, so each field can
            // be set only once per map.
            map.Add(fieldName, value);
        }

        public string GetData(string key)
        {
            string result = string.Empty;
            // A missing key yields string.Empty instead of null, so callers can append the result
            // without checks. A null key makes TryGetValue throw ArgumentNullException.
            if (map.TryGetValue(key, out result))
            {
                return result;
            }
            else
            {
                return string.Empty;
            }
        }

    }
}
