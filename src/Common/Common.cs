using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace StringDefs.Common
{
    public static class Common
    {
        #region WordCount
        /// <summary>
        /// Gets the number of words in a given sentence
        /// </summary>
        public static int WordCount(this string sentence)
        {
            // Commas, dots, semicolons and spaces all split words; runs of them count as one
            // break.
            return sentence.Split(new char[] { ',', '.', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        /// <summary>
        /// Determines whether given character is upper case or not?
        /// </summary>
        public static bool IsUpperCase(this char c)
        {
            // Only ASCII A to Z count; accented capitals are treated as lower case.
            if (c >= 'A' && c <= 'Z') return true;
            else return false;
        }

        /// <summary>
        /// Reverses the string.
        /// </summary>
        public static string Reverse(this string phrase)
        {
            char[] arr = phrase.ToCharArray();
            for (int start = phrase.Length - 1, i = 0; start >= 0; start--, i++)
            {
                arr[i] = phrase[start];
            }
            return new string(arr);
        }

        /// <summary>
        /// Converts lettercase to opposite of the current case
        /// </summary>
        public static string ToggleCase(this string phrase)
        {
            string tString = string.Empty;
            for (int counter = 0; counter < phrase.Length; counter++)
            {
                if (IsUpperCase(phrase[counter])) tString += phrase[counter].ToString().ToLower();
                else tString += phrase[counter].ToString().ToUpper();
            }
            return tString;
        }

        /// <summary>
        /// Sentence cases the specified sentence.
        /// </summary>
        public static string SentenceCase(this string sentence)
        {
            // Double spaces are collapsed once and a space is added after each ! . ?, so a word
            // after one of them gets a capital. An empty or blank sentence throws on words[0].
            sentence = sentence.Replace("  ", " ").Replace("!", "! ").Replace(".", ". ").Replace("?", "? ").ToLower();
            StringBuilder sb = new StringBuilder();
            string[] words = sentence.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            sb.Append(words[0][0].ToString().ToUpper() + words[0].Substring(1));
            for (int i = 1; i < words.Length; i++)
            {
                if (words[i - 1].EndsWith("?") || words[i - 1].EndsWith(".") || words[i - 1].EndsWith("!"))
                {
                    sb.Append(" " + words[i][0].ToString().ToUpper() + words[i].Substring(1));
                }
                else sb.Append(" " + words[i]);
            }
            return sb.ToString();

        }

        /// <summary>
        /// Converts first letter of delimited part of string to upper case
        /// </summary>
        public static string InitialUpperCase(this string sentence, char delm)
        {
            string str = string.Empty;
            string[] tWords = sentence.Split(new char[] { delm }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var word in tWords)
                str += word.Trim()[0].ToString().ToUpper() + word.Trim().Substring(1) + delm.ToString();
            return str;
        }

        /// <summary>
        /// Splits a given sentence into ngrams
        /// </summary>
        public static IList<string> NGrams(this string sentence, int q)
        {

            // Yields Length - q + 1 overlapping slices, e.g. "abcd" with q 2 gives ab, bc, cd; a
            // string shorter than q gives an empty list.
            int nForNgram = sentence.Length - q;
            List<string> ngramList = new List<string>();
            for (int counter = 0; counter <= nForNgram; counter++)
                ngramList.Add(sentence.Substring(counter, q));
            return ngramList;
        }

        /// <summary>
        /// Removes all whitespaces from the string.
        /// </summary>
        public static string StripWhiteSpaces(this string phrase)
        {
            string phraseWithoutWhitespace = string.Empty;
            // Only the space character is removed; tabs and newlines stay.
            string[] words = phrase.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var word in words)
                phraseWithoutWhitespace += word;
            return phraseWithoutWhitespace;
        }

        /// <summary>
        /// Removes any given punctuations from the string
        /// </summary>
        public static string StripChars(this string phrase, char[] puncts)
        {
            string rString = string.Empty;
            string[] tPhrase = phrase.Split(puncts, StringSplitOptions.RemoveEmptyEntries);
            foreach (var word in tPhrase)
                rString += word;
            return rString;
        }
        
        /// <summary>
        /// Removes the specified multiple words from sentence.
        /// </summary>
        public static string MultiRemove(this string sentence, params string[] words)
        {
            StringBuilder sb = new StringBuilder();
            // Words must match exactly, case included; multiple spaces yield empty entries that
            // collapse in the output.
            string[] tWords = sentence.Split(' ');
            foreach (var word in tWords)
            {
                if (!words.Contains(word))
                    sb.Append(word + " ");
            }
            return (sb.ToString().Trim());
        }

        /// <summary>
        /// Removes the specified multiple words from sentence.
        /// </summary>
        public static string MultiRemove(this string sentence, IList<string> words)
        {
            foreach (var word in words)
            {
                // Removes only the first occurrence of each entry, and may cut inside a longer
                // word.
                int index = sentence.IndexOf(word);
                if (index >= 0) sentence = sentence.Remove(index, word.Length);
            }
            return sentence;
        }

        /// <summary>
        /// Gets the number of words in a given sentence
        /// </summary>
        public static int WordCount(this string sentence, char[] punctuations)
        {
            return sentence.Split(punctuations, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        #endregion

        #region TrimQuotes

        /// <summary>
        /// Removes the double or single quotes around string
        /// </summary>
        public static string UnQuote(this string quotation)
        {
            return quotation.Trim(new Char[] { '\"', '\'' });
        }

        /// <summary>
        /// Adds double quotes around string
        /// </summary>
        public static string Quote(this string quotation)
        {
            return ("\"" + quotation + "\"");
        }

        #endregion

        #region Valid Identifier Related
        /// <summary>
        /// Determines whether the word contains set of given invalid charactes.
        /// </summary>
        public static bool ContainsAnyOf(this string word, char[] invalidChars)
        {
            for (int i = 0; i < word.Length; i++)
            {
                for (int j = 0; j < invalidChars.Length; j++)
                    if (word[i] == invalidChars[j])
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Strips the repeat characters.
        /// </summary>
        public static string StripRepeatChars(this string word)
        {
            for (int i = 0; i < word.Length; i++)
            {
                // Removing at j shifts later characters, so some repeats after a removal can be
                // skipped in this pass.
                for (int j = 0; j < word.Length; j++)
                    if (i != j)
                        if (word[i] == word[j]) word = word.Remove(j, 1);
            }
            return word;
        }

        /// <summary>
        /// Strips the consecutive repeat chars.
        /// </summary>
        public static string StripConsecutiveRepeatChars(this string word)
        {
            for (int i = 0; i < word.Length; i++)
            {
                for (int j = 0; j < word.Length; j++)
                    if (Math.Abs(i - j) == 1)
                        if (word[i] == word[j]) word = word.Remove(j, 1);
            }
            return word;
        }

        /// <summary>
        /// Starts with alphabets.
        /// </summary>
        public static bool StartsWithAlphabets(this string word)
        {
            List<string> sw = new List<string> { };
            char c = 'a';
            for (int i = 0; i < 26; i++, c++)
            {
                sw.Add(c.ToString());
                sw.Add(c.ToString().ToUpper());
            }
            foreach (var s in sw)
                if (word.StartsWith(s)) return true;
            return false;
        }

        #endregion

        #region AlphabeticalSort
        /// <summary>
        /// Sorts the collection alphabetically.
        /// </summary>
        public static IList<string> AlphabeticalSort(this IList<string> names)
        {
            // Bubble sort in place using ordinal-culture CompareTo; the same list passed in is
            // returned.
            for (int pass = 0; pass < names.Count - 1; ++pass)
            {
                for (int i = 0; i < names.Count - 1; ++i)
                {
                    if (names[i].CompareTo(names[i + 1]) > 0)
                    {
                        var t = names[i];
                        names[i] = names[i + 1];
                        names[i + 1] = t;
                    }
                }
            }
            return names;
        }
        #endregion

        #region Alphabets
        /// <summary>
        /// Gets the sorted list of character of alphabets.
        /// </summary>
        public static IList<char> Alphabets(this string word)
        {
            List<char> a = new List<char>();
            for (int i = 0; i < word.Length; i++)
                if (!a.Contains(word[i]))
                    a.Add(word[i]);
            a.Sort();
            return a;
        }
        #endregion

        #region SetChars
        /// <summary>
        ///Set the first-n characters of a given string to some given characters.
        /// </summary>
        public static string SetChars(this string s, Char c, int n)
        {
            char[] tString = s.ToCharArray();
            // n must not exceed the string length or indexing throws.
            for (int i = 0; i < n; i++)
                tString[i] = c;
            return new string(tString);
        }

        /// <summary>
        ///Gets the number of leading characters both strings have in common.
        /// </summary>
        public static int SameTill(string a, string b)
        {
            int eq;
            int count = a.Length > b.Length ? b.Length : a.Length;
            for (eq = 0; eq < count; eq++)
                if (a[eq] != b[eq])
                    break;
            return eq;
        }

        /// <summary>
        /// Set the characters of a given string to some given characters.
        /// </summary>
        public static string SetChar(this string s, Char c)
        {
            char[] tString = s.ToCharArray();
            for (int counter = 0; counter < tString.Length; counter++)
                tString[counter] = c;
            return new string(tString);
        }
        #endregion

        #region SubSequence
        /// <summary>
        /// Check if a string is a sub-sequence of another
        /// </summary>
        public static bool IsSubSequence(this string word, string pattern)
        {
            // Each pattern character must be found in the word after the one matched before it.
            int matched = 0;
            for (int i = 0; i < word.Length && matched < pattern.Length; i++)
                if (word[i] == pattern[matched])
                    matched++;

            return matched == pattern.Length;
        }
        #endregion

        #region Vowels
        /// <summary>
        /// Determines whether this instance is vowel.
        /// </summary>
        public static bool isVowel(this char c)
        {
            return c == 'a' || c == 'A' ||
                    c == 'e' || c == 'E' ||
                    c == 'i' || c == 'I' ||
                    c == 'o' || c == 'O' ||
                    c == 'u' || c == 'U';
        }
        #endregion

        #region Word-Reverse
        //Helper function for WordReverse
        private static string sub(string a, int x, int y)
        {
            // y is an inclusive end index, so sub("abc", 0, 1) is "ab".
            return a.Substring(x, y - x + 1);
        }
        /// <summary>
        /// Reverses the sentence word-wise.
        /// </summary>
        public static string WordReverse(this string sentence)
        {


            string reversedSentence = string.Empty;
            if (sentence.IndexOf(' ') == -1) return sentence;
            else
            {
                List<int> delims = new List<int>();
                for (int i = 0; i < sentence.Length; i++)
                {
                    if (sentence[i] == ' ')
                        delims.Add(i);
                }

                // With one space the two words are swapped.
                if (delims.Count == 1) return sentence.Substring(sentence.IndexOf(' ') + 1) + " " + sentence.Substring(0, sentence.IndexOf(' '));
                else
                {
                    reversedSentence = sentence.Substring(delims[delims.Count - 1] + 1);
                    int posCounter = delims.Count - 1;

                    do
                    {
                        // Each slice starts at a space, so it carries its own leading separator;
                        // consecutive spaces are kept.
                        reversedSentence += sub(sentence, delims[posCounter - 1], delims[posCounter] - 1);
                        posCounter--;
                    } while (posCounter >= 1);
                    reversedSentence = reversedSentence + " " + sub(sentence, 0, delims[0] - 1);
                    return reversedSentence;
                }
            }
        }
        #endregion

        #region Punct-OddDelimiter
        /// <summary>
        /// Inserts punctuation at odd positions
        /// </summary>
        public static string InsertDelimiter(this string phrase, string delm, int q)
        {

            int counter = 0;
            // Throws if the phrase is shorter than q.
            phrase = phrase.Insert(q, delm);
            for (int i = q; i < phrase.Length; i++, counter++)
            {
                // After the first delimiter, one is inserted every q + delm.Length steps; the count
                // includes the inserted characters themselves.
                if (counter == q + delm.Length)
                {
                    phrase = phrase.Insert(i, delm);
                    counter = 0;
                }
            }
            return phrase;
        }

        /// <summary>
        /// Inserts punctuation at odd positions
        /// </summary>
        public static string InsertDelimiter(this string phrase, string delm)
        {
            int counter = 0;
            // Fixed step of 2 with the caller's delimiter; shorter phrases throw on the first
            // insert.
            int q = 2;
            phrase = phrase.Insert(q, delm);
            for (int i = q; i < phrase.Length; i++, counter++)
            {
                if (counter == q + delm.Length)
                {
                    phrase = phrase.Insert(i, delm);
                    counter = 0;
                }
            }
            return phrase;
        }

        /// <summary>
        /// Inserts punctuation at odd positions
        /// </summary>
        public static string InsertDelimiter(this string phrase)
        {

            int counter = 0;
            int q = 2;
            // Same as above with a comma as the delimiter.
            phrase = phrase.Insert(q, ",");
            for (int i = q; i < phrase.Length; i++, counter++)
            {
                if (counter == q + 1)
                {
                    phrase = phrase.Insert(i, ",");
                    counter = 0;
                }
            }
            return phrase;
        }
        #endregion

    }
}
