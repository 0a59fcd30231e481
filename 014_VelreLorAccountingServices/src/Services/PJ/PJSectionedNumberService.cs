/*
 * Increments and sorts sectioned numbers, strings split into runs of letters, digits or separator
 * characters such as "ABC-12" or "(3)". IncrementFirst and IncrementLast peel off prefixes and
 * separators with the Extract helpers, increment one section through GetIncrementedString and
 * reassemble it. Both reject results longer than the maximum length passed to the constructor.
 * UncompressedSortKey pads each section with '!' into fields of shrinking width, numbers
 * right-aligned and letters left-aligned, and maps separators to a few canonical characters.
 * SortKey upper-cases that key and shortens each run of '!' to two characters.
 */
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using System.Globalization;
using System.Text;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Service class to support methods dealing with
    /// Sectioned Numbering.
    /// </summary>
    public class PJSectionedNumberService : IPJSectionedNumberService
    {
        /// <summary>
        /// A section is a maximal run of one type. Digits are NUMBER, and anything that is neither
        /// a letter nor a digit, spaces included, is SEPARATOR.
        /// </summary>
        private enum CharTypeEnum
        {
            LETTER = 0,
            NUMBER,
            SEPARATOR
        }

        /// <summary>
        /// Caps the length of incremented results and sets how many sections, and how wide the
        /// fields are, in a sort key.
        /// </summary>
        private readonly int m_MaxLength;

        public PJSectionedNumberService(int maxLength)
        {
            m_MaxLength = maxLength;
        }

        /// <summary>
        /// Example: "ABC-12" yields prefix "ABC", left separator "-" and number "12", which becomes
        /// "13", giving "ABC-13". Empty input or a section that cannot be incremented gives an
        /// empty string.
        /// </summary>
        public string IncrementFirst(string input)
        {
            string rtn = string.Empty;
            string temp = input;

            if (string.IsNullOrEmpty(input))
            {
                return rtn;
            }

            string prefixStr = string.Empty;
            string str = GetFirstSection(ref temp);
            // Only a leading letter run of three or more characters is held back as a prefix.
            // Shorter runs such as "A" or "AB" are themselves the section that gets incremented.
            if (str.Length > 2 && CharType(str[0]) == CharTypeEnum.LETTER)
            {
                prefixStr = ExtractSection(ref temp);
            }

            string leftStr = string.Empty;
            str = GetFirstSection(ref temp);
            if (!string.IsNullOrEmpty(str) && CharType(str[0]) == CharTypeEnum.SEPARATOR)
            {
                leftStr += ExtractSection(ref temp);
            }

            string rightStr = string.Empty;
            str = GetLastSection(ref temp);
            if (!string.IsNullOrEmpty(str) && CharType(str[0]) == CharTypeEnum.SEPARATOR)
            {
                rightStr = ExtractSectionFromEnd(ref temp);
            }

            // The first remaining section is incremented even if it is not numeric; for "A1" it is
            // "A".
            string numStr = ExtractSection(ref temp);
            if (string.IsNullOrEmpty(numStr))
            {
                return rtn;
            }

            rtn = GetIncrementedString(numStr);
            if (string.IsNullOrEmpty(rtn))
            {
                return rtn;
            }

            // The rest is re-attached only after a letter result. "A1" becomes "B1", but "1A"
            // becomes "2" because its rest is not appended.
            if (CharType(rtn[0]) == CharTypeEnum.LETTER)
            {
                rtn += temp;
            }

            // Matching brackets wrap the result, so "(3)" gives "(4)". Otherwise the left
            // separator is kept only after a prefix, so "-5" gives "6".
            if (SeparatorPair(leftStr, rightStr))
            {
                rtn = leftStr + rtn;
                rtn += rightStr;
            }
            else if (prefixStr.Length > 0)
            {
                rtn = leftStr + rtn;
            }

            rtn = prefixStr + rtn;
            // An over-long result, for example "999" becoming "1000" with a maximum of 3, gives an
            // empty string instead of a truncated one.
            if (rtn.Length > m_MaxLength)
            {
                rtn = string.Empty;
                return rtn;
            }

            return rtn;
        }

        /// <summary>
        /// Increments the last non-separator section. Example: "A-9" keeps "A-" and turns "9" into
        /// "10", giving "A-10". Returns null for empty input or nothing to increment, but an empty
        /// string when the increment fails or the result is too long.
        /// </summary>
        public string IncrementLast(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return null;
            }

            string rtnStr;

            string temp = input;
            string leftStr = string.Empty;
            string str = GetFirstSection(ref temp);
            if (!string.IsNullOrEmpty(str) && CharType(str[0]) == CharTypeEnum.SEPARATOR)
            {
                leftStr = ExtractSection(ref temp);
            }

            string rightStr = string.Empty;
            str = GetLastSection(ref temp);
            if (!string.IsNullOrEmpty(str) && CharType(str[0]) == CharTypeEnum.SEPARATOR)
            {
                rightStr = ExtractSectionFromEnd(ref temp);
            }

            // After trailing separators are removed, this is the last section; what is left in
            // temp is kept unchanged before it.
            string numStr = ExtractSectionFromEnd(ref temp);
            if (string.IsNullOrEmpty(numStr))
            {
                return null;
            }

            string incStr = GetIncrementedString(numStr);
            if (string.IsNullOrEmpty(incStr))
            {
                return incStr;
            }

            // Rebuilds the string as leading separators, untouched middle, incremented section,
            // then trailing separators.
            rtnStr = leftStr + temp;
            rtnStr += incStr;
            rtnStr += rightStr;

            if (rtnStr.Length > m_MaxLength)
            {
                rtnStr = string.Empty;
                return rtnStr;
            }

            return rtnStr;
        }

        /// <summary>
        /// Returns a string used to sort the input.
        /// Generates a sortable string.
        /// </summary>
        public string SortKey(string temp)
        {
            // Each run of '!' becomes '!' plus one character whose code is 127 minus the run
            // length, so even a single '!' becomes two characters.
            string str = UncompressedSortKey(temp);
            str = str.ToUpper(CultureInfo.CurrentCulture); // We need to return uppercase.
            int len = str.Length;
            string rtnStr = string.Empty;

            int cnt = 0;
            for (int i = 0; i < len; i++)
            {
                if (str[i] == '!')
                {
                    cnt++;
                }
                else
                {
                    if (cnt > 0)
                    {
                        rtnStr += GetCompressedString(cnt);
                        cnt = 0;
                    }

                    rtnStr += str[i].ToString();
                }
            }

            if (cnt > 0)
            {
                rtnStr += GetCompressedString(cnt);
            }

            return rtnStr;
        }

        /// <summary>
        /// Returns a sortable string based on the input string.
        /// </summary>
        public string UncompressedSortKey(string input)
        {
            // Example with maximum length 3 and input "A1": the fields are "!A!" then "!", "!1"
            // then "!", and "!" then "!", giving "!A!!!1!!!".
            var rtnStr = string.Empty;
            var thisstr = input;
            string tmstr = GetFirstSection(ref thisstr);
            // Leading separators are dropped and replaced by one space at the start of the key.
            if (!string.IsNullOrEmpty(tmstr) && tmstr.Length > 0 && CharType(tmstr[0]) == CharTypeEnum.SEPARATOR)
            {
                ExtractSection(ref thisstr);
                rtnStr = " ";
            }

            // Always runs m_MaxLength times. Once the input is used up, the empty sections still
            // add '!' padding, so keys share a fixed layout.
            for (int i = 0; i < m_MaxLength; i++)
            {
                string str = ExtractSection(ref thisstr);
                string strnul = ExtractSeparator(ref thisstr);

                // Field width shrinks by one per section: the first field is m_MaxLength wide and
                // the last is 1.
                int cnt = m_MaxLength - i;

                // Make sure separators sort lower than letters.
                if (!string.IsNullOrEmpty(str) && str.Length == 1 && CharType(str[0]) == CharTypeEnum.LETTER && cnt > 1)
                {
                    str = "!" + str;
                }

                // do numbers right, letters left
                bool gonumright = !string.IsNullOrEmpty(str) && char.IsNumber(str[0]);
                // Sections longer than cnt are not cut, so the layout holds only while sections
                // fit their field.
                str = PadString(ref str, cnt, gonumright);

                rtnStr += str;
                rtnStr += strnul;
            }

            return rtnStr;
        }

        /// <summary>
        /// char.IsLetter is tested first, so the second test only catches digits.
        /// </summary>
        private CharTypeEnum CharType(char ch)
        {
            var chtyp = CharTypeEnum.SEPARATOR;

            if (char.IsLetter(ch))
            {
                chtyp = CharTypeEnum.LETTER;
            }
            else if (char.IsLetterOrDigit(ch))
            {
                chtyp = CharTypeEnum.NUMBER;
            }

            return chtyp;
        }

        /// <summary>
        /// Removes the leading section from temp and returns it. On an empty temp it returns null
        /// and leaves temp as it is.
        /// </summary>
        private string ExtractSection(ref string temp)
        {
            int len = temp.Length;
            string subStr = GetFirstSection(ref temp);
            if (!string.IsNullOrEmpty(subStr))
            {
                temp = temp.Substring(temp.Length - (len - subStr.Length), len - subStr.Length);
            }

            return subStr;
        }

        /// <summary>
        /// Mirror of ExtractSection that removes the trailing section instead. For "A-9" it returns
        /// "9" and leaves "A-".
        /// </summary>
        private string ExtractSectionFromEnd(ref string temp)
        {
            int len = temp.Length;
            string subStr = GetLastSection(ref temp);
            if (!string.IsNullOrEmpty(subStr))
            {
                temp = temp.Substring(0, len - subStr.Length);
            }

            return subStr;
        }

        /// <summary>
        /// Returns "!" when temp is empty or does not start with a separator. Otherwise it consumes
        /// the whole separator run but keys on its first character only, so "_-" maps to "-".
        /// </summary>
        private string ExtractSeparator(ref string temp)
        {
            string newstr = "!";

            if (temp.Length <= 0)
            {
                return newstr;
            }

            string substr = GetFirstSection(ref temp);
            if (string.IsNullOrEmpty(substr) || CharType(substr[0]) != CharTypeEnum.SEPARATOR)
            {
                return newstr;
            }
            {
                substr = ExtractSection(ref temp);

                newstr = substr[0].ToString();
                string[] checkpoints =
                {

                    // replace dashes with dashes
                    "-~_",

                    // replace symbols or all quotes and punctuation with periods
                    "\"',.^`|",

                    // replace slashes with forward slash
                    "\\/",

                    // replace colons with colons
                    ":;",

                    // replace left guys with left guy
                    "([<{",

                    // replace right guys with right guy
                    ")]>}"
                };
                string[] replacewithstr =
                {

                    // replace dashes with dashes
                    "-",

                    // replace symbols or all quotes and punctuation with periods
                    ".",

                    // replace slashes with forward slash
                    "/",

                    // replace colons with colons
                    ":",

                    // replace left guys with left guy
                    "[",

                    // replace right guys with right guy
                    "]"
                };

                // The first group that contains the character decides the replacement. A separator
                // in no group, such as a space, is kept as it is.
                for (int i = 0; i < 6; i++)
                {
                    if (!checkpoints[i].Contains(newstr))
                    {
                        continue;
                    }

                    newstr = replacewithstr[i];
                    break;
                }
            }

            return newstr;
        }

        /// <summary>Gets the compressed string.</summary>
        /// <param name="numShouts">The number shouts.</param>
        /// <returns>compressed string.</returns>
        private string GetCompressedString(int numShouts)
        {
            // Example: 3 marks give '!' followed by the character with code 124.
            StringBuilder strcompress = new StringBuilder();
            strcompress.Append('!');
            strcompress.Append((char) (127 - numShouts));

            return strcompress.ToString();
        }

        /// <summary>
        /// Returns a string of a single character type.
        /// </summary>
        private string GetFirstSection(ref string temp)
        {
            // Reads only and does not change temp despite the ref. For "AB12" it returns "AB".
            // Returns null for an empty string.
            var len = temp.Length;
            if (len <= 0)
            {
                return null;
            }

            int i = 0;
            var ctype = CharType(temp[0]);
            for (int j = 0; j < len; j++)
            {
                if (ctype != CharType(temp[j]))
                {
                    break;
                }

                i++;
            }

            return temp.Substring(0, i);
        }

        /// <summary>
        /// Returns a string incremented by one.
        /// </summary>
        private string GetIncrementedString(string str)
        {
            // Numeric sections add one; letter sections of one or two characters count through the
            // alphabet. An unparsable or longer letter section gives an empty string.
            string rtn = string.Empty;

            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            if (char.IsNumber(str[0]))
            {
                if (long.TryParse(str, out var result))
                {
                    // Zero padding keeps the width: "009" gives "010", while "99" grows to "100".
                    rtn = (result + 1).ToString(CultureInfo.InvariantCulture).PadLeft(str.Length, '0');
                    return rtn;
                }
            }

            int len = str.Length;
            if (len > 2)
            {
                return rtn;
            }

            string rtnStr = str;
            char incChr = ' ';

            bool roleletteroneover = true;

            // Works from the right with carry: 'z' or 'Z' minus 25 wraps to 'a' or 'A' and carries
            // on. "AZ" gives "BA".
            for (int i = len - 1; i >= 0 & roleletteroneover; i--)
            {
                incChr = rtnStr[i];
                roleletteroneover = incChr == 'z' || incChr == 'Z';
                if (roleletteroneover)
                {
                    incChr = (char) (incChr - 25);
                }
                else
                {
                    incChr++;
                }

                var strb = new StringBuilder(rtnStr);
                strb[i] = incChr;
                rtnStr = strb.ToString();
            }

            // A carry out of two characters, as with "ZZ", cannot be represented and gives an
            // empty string.
            if (roleletteroneover && len > 1)
            {
                return rtn;
            }

            // A single wrapped letter grows one place in the same case: "Z" gives "AA" and "z"
            // gives "aa".
            if (roleletteroneover)
            {
                if (incChr >= 'A' && incChr <= 'Z')
                {
                    rtn = "A" + rtnStr;
                }
                else
                {
                    rtn = "a" + rtnStr;
                }
            }
            else
            {
                rtn = rtnStr;
            }

            return rtn;
        }

        private string GetLastSection(ref string temp)
        {
            // Mirror of GetFirstSection reading from the end; for "AB12" it returns "12".
            var len = temp.Length;
            if (len <= 0)
            {
                return null;
            }

            int i = 0;
            var ctype = CharType(temp[len - 1]);
            for (int j = len - 1; j >= 0; j--)
            {
                if (ctype != CharType(temp[j]))
                {
                    break;
                }

                i++;
            }

            return temp.Substring(temp.Length - i, i);
        }

        private string PadString(ref string str, int length, bool padLeft)
        {
            // Pads with '!' up to length, at the front when padLeft is true and at the back
            // otherwise. A null str with padLeft false becomes a run of '!'.
            string rtn = str;
            int ln = 0;
            if (!string.IsNullOrEmpty(rtn))
            {
                ln = rtn.Length;
            }

            while (ln < length)
            {
                if (padLeft)
                {
                    rtn = rtn.Insert(0, "!");
                }
                else
                {
                    rtn += "!";
                }

                ln++;
            }

            return rtn;
        }

        /// <summary>
        /// Only the exact single-character pairs "(" ")" and "[" "]" count, so runs such as "((" do
        /// not.
        /// </summary>
        private bool SeparatorPair(string leftStr, string rightStr)
        {
            // Check specific combinations
            if (leftStr == "(" && rightStr == ")")
            {
                return true;
            }

            if (leftStr == "[" && rightStr == "]")
            {
                return true;
            }

            return false;
        }
    }
}
