using System;
using System.Linq;
using System.Text.RegularExpressions;
using StringDefs.Common;

namespace StringDefs.Phonetic
{
    public static class Phonetic
    {
        #region extension methods

        public enum PhoneticStyle
        {
            Soundex,
            NYSIIS
        }

        /// <summary>
        /// The code array is sized to the input, and an empty string throws on word[0]. The word is
        /// coded in lower case and the code's first letter is given in upper case.
        /// </summary>
        public static string Soundex(this string word)
        {
            int i, j;

            word = word.ToLower();
            var soundex = new char[word.Length];

            soundex[0] = char.ToUpper(word[0]);

            // i walks the input and j the next free slot in the code; j never passes i, so the
            // array cannot overflow.
            i = 1; j = 1;
            // The digit of the last coded letter; a vowel clears it, while h and w keep it.
            char last = '\0';
            for (; i < word.Length; i++)
            {
                // if duplicate letters were found, skip them
                if (word[i] == word[i - 1])
                    i++;

                if (i == word.Length)
                {
                    // when i was incremented in the conditional above, there is a chance it could exceed the length - correct this and break
                    break;
                }
                int k = j;
                // Every character passes this test, so vowels and other letters fall through the
                // checks below and simply add no digit.
                if (word[i] != 'a' || word[i] != 'e' || word[i] != 'h' || word[i] != 'i' || word[i] != 'o' || word[i] != 'u' || word[i] != 'w' || word[i] != 'y')
                {
                    if (word[i] == 'b' || word[i] == 'f' || word[i] == 'p' || word[i] == 'v')
                    {
                        soundex[j] = '1';
                        j++;
                    }
                    if (word[i] == 'c' || word[i] == 'g' || word[i] == 'j' || word[i] == 'k' || word[i] == 'q' || word[i] == 's' || word[i] == 'x' || word[i] == 'z')
                    {
                        soundex[j] = '2';
                        j++;
                    }
                    if (word[i] == 'd' || word[i] == 't')
                    {
                        soundex[j] = '3';
                        j++;
                    }
                    if (word[i] == 'l')
                    {
                        soundex[j] = '4';
                        j++;
                    }
                    if (word[i] == 'm' || word[i] == 'n')
                    {
                        soundex[j] = '5';
                        j++;
                    }
                    if (word[i] == 'r')
                    {
                        soundex[j] = '6';
                        j++;
                    }
                }
                // A letter coded like the one before it adds no second digit.
                if (j > k && soundex[k] == last) { soundex[k] = '\0'; j = k; }
                else if (j > k) last = soundex[k];
                else if ("aeiouy".IndexOf(word[i]) != -1) last = '\0';
            }
            // Unused slots stay '\0', so the code ends at the first one before being cut or
            // padded. Example: "robert" gives R,1,6,3 and returns "R163".
            string result = new string(soundex);
            // remove unused char and pad with 0
            if (result.IndexOf('\0') != -1)
                result = result.Substring(0, result.IndexOf('\0'));

            // The result is always four characters: longer codes are truncated and shorter ones
            // padded with '0', e.g. "lee" gives "L000".
            if (result.Length > 4)
                return result.Substring(0, 4);
            else
            {
                if (result.Length == 4)
                    return result;
                else
                    return result.PadRight(4, '0');
            }

        }

        /// <summary>
        /// Both words are coded independently, so an empty or null word on either side throws
        /// rather than returning false.
        /// </summary>
        public static bool IsSameSoundex(this string oneWord, string anotherWord)
        {
            return Soundex(oneWord).Equals(Soundex(anotherWord));
        }

        #endregion


        #region helper methods

        /// <summary>
        /// Only the prefix is swapped, so "KNAPKNOT" becomes "NNAPKNOT". The upper-cased surname is
        /// returned even when no prefix matches.
        /// </summary>
        private static string TranscodePrefix(string surname)
        {
            surname = surname.ToUpper();
            if (surname.StartsWith("MAC"))
            {
                // "MAC" must be tested before a plain "K" or others because only the first
                // matching branch runs.
                return "MCC" + surname.Substring(3);
            }
            else if (surname.StartsWith("KN")) { return "NN" + surname.Substring(2); }
            else if (surname.StartsWith("K")) { return "C" + surname.Substring(1); }
            else if (surname.StartsWith("PH")) { return "FF" + surname.Substring(2); }

            else if (surname.StartsWith("PF")) { return "FF" + surname.Substring(2); }

            else if (surname.StartsWith("SCH")) { return "SSS" + surname.Substring(3); }

            return surname;
        }

        /// <summary>
        /// Expects upper-case input, and like the prefix step replaces only the trailing pair.
        /// </summary>
        private static string TranscodeSuffix(string surname)
        {
            if (surname.EndsWith("EE")) { return surname.Substring(0, surname.Length - 2) + "Y"; }
            else if (surname.EndsWith("IE")) { return surname.Substring(0, surname.Length - 2) + "Y"; }
            else if (surname.EndsWith("DT")) { return surname.Substring(0, surname.Length - 2) + "D"; }
            else if (surname.EndsWith("RT")) { return surname.Substring(0, surname.Length - 2) + "D"; }
            else if (surname.EndsWith("RD")) { return surname.Substring(0, surname.Length - 2) + "D"; }
            else if (surname.EndsWith("NT")) { return surname.Substring(0, surname.Length - 2) + "D"; }
            else if (surname.EndsWith("ND")) { return surname.Substring(0, surname.Length - 2) + "D"; }
            else return surname;
        }

        /// <summary>
        /// The string shrinks inside the loop while Length is re-read each pass, so the index stays
        /// in range; the letter shifted into i + 1 is not rechecked.
        /// </summary>
        private static string RemoveCharAfterVowel(string surname, char c)
        {
            string vowels = "AEIOU";
            surname = surname.ToUpper();
            for (int i = 0; i < surname.Length - 1; i++)
            {
                if (vowels.Contains(surname[i]) && (surname[i + 1] == 'W' || surname[i + 1] == 'H'))
                    surname = surname.Remove(i + 1, 1);
            }
            return surname;
        }

        /// <summary>
        /// The first letter is cut off by the caller before this runs, so only later vowels are
        /// folded into 'A'.
        /// </summary>
        private static string RemoveVowelsWithA(string surname)
        {
            surname = surname.ToUpper();
            return surname.Replace('E', 'A').Replace('I', 'A').Replace('O', 'A').Replace('U', 'A');
        }

        #endregion
        /// <summary>
        /// Non-letters are removed after upper-casing, so a surname with no letters leaves an empty
        /// string and surname[0] throws.
        /// </summary>
        public static string NYSIIS(this string surname)
        {
            surname = surname.ToUpper();

            surname = Regex.Replace(surname, "[^A-Z]", string.Empty);
            surname = TranscodePrefix(surname);
            surname = TranscodeSuffix(surname);

            // Suffix transcoding runs twice: once on the raw name and again after vowels were
            // folded to 'A', catching pairs that only appear then.
            surname = surname[0].ToString() + RemoveVowelsWithA(surname.Substring(1));
            surname = TranscodeSuffix(surname).StripConsecutiveRepeatChars();


            // The output buffer is the length of the cleaned name.
            var nysiis = new char[surname.Length];

            int j = 0;
            // The first letter is copied unchanged, so every later check can read nysiis[j - 1].
            nysiis[j] = surname[0];
            j++;

            int i = 1;
            for (; i < surname.Length; i++)
            {
                if (i + 1 < surname.Length && surname[i] == 'E' && surname[i + 1] == 'V')
                {
                    // This writes two letters without moving j, so the next step overwrites them.
                    if (nysiis[j - 1] != 'A')
                    {
                        nysiis[j] = 'A';
                        nysiis[j + 1] = 'F';
                        continue;

                    }
                }
                // Each single-letter rule adds a replacement only when it differs from the
                // previous output letter; otherwise it adds nothing.
                if (surname[i] == 'Q')
                {
                    if (nysiis[j - 1] != 'G')
                    {
                        nysiis[j] = 'G';
                        j++;
                    }
                    continue;
                }

                if (surname[i] == 'Z')
                {
                    if (nysiis[j - 1] != 'S')
                    {
                        nysiis[j] = 'S';
                        j++;
                    }
                    continue;
                }

                if (surname[i] == 'M')
                {
                    if (nysiis[j - 1] != 'N')
                    {
                        nysiis[j] = 'N';
                        j++;
                    }
                    continue;
                }

                if (i + 1 < surname.Length && surname[i] == 'K' && surname[i + 1] == 'N')
                {
                    if (nysiis[j - 1] != 'N')
                    {
                        nysiis[j] = 'N';
                        j++;
                    }
                    continue;
                }
                if (surname[i] == 'K' && (i + 1 == surname.Length || surname[i + 1] != 'N'))
                {
                    if (nysiis[j - 1] != 'C')
                    {
                        nysiis[j] = 'C';
                        j++;
                    }
                    continue;
                }

                // These multi-letter rules add one letter and step over the letters they use.
                if (i + 2 < surname.Length && surname[i] == 'S' && surname[i + 1] == 'C' && surname[i + 2] == 'H')
                {
                    if (nysiis[j - 1] != 'S')
                    {
                        nysiis[j] = 'S';
                        j++;
                    }
                    i += 2;
                    continue;
                }

                if (i + 1 < surname.Length && surname[i] == 'P' && surname[i + 1] == 'H')
                {
                    nysiis[j] = 'F';
                    j++;
                    i++;
                    continue;
                }

                // An 'H' next to a consonant (at the end, after one) is replaced by repeating the
                // letter before it, unless the code already ends in it; i - 1 is valid because i
                // starts at 1.
                if (surname[i] == 'H' && ((i < surname.Length - 1 && !surname[i + 1].isVowel()) || !surname[i - 1].isVowel()))
                {
                    if (nysiis[j - 1] != surname[i - 1])
                    {
                        nysiis[j] = surname[i - 1];
                        j++;
                    }
                }
                else if (i != 0 && surname[i] == 'W' && surname[i - 1].isVowel())
                {
                    if (nysiis[j - 1] != surname[i - 1])
                    {
                        nysiis[j] = surname[i - 1];
                        j++;
                    }
                }
                else if (nysiis[j - 1] != surname[i])
                {
                    if (!surname[i].isVowel())
                    {
                        nysiis[j] = surname[i];
                        j++;
                    }
                    else
                    {
                        if (nysiis[j - 1] != 'A')
                        {
                            nysiis[j] = 'A';
                            j++;
                        }

                    }
                }

            }
            // Trailing '\0' slots are cut first; then in turn a final S is dropped, a final AY
            // becomes Y and a final A is dropped.
            string result = new string(nysiis);
            //check result for \0 nulls in name and remove
            if (result.IndexOf('\0') != -1)
                result = result.Remove(result.IndexOf('\0'));
            if (result.EndsWith("S"))
                result = result.Substring(0, result.Length - 1);
            if (result.EndsWith("AY"))
                result = result.Substring(0, result.Length - 2) + "Y";
            if (result.EndsWith("A"))
                result = result.Substring(0, result.Length - 1);
            return result;
        }
    }
}
