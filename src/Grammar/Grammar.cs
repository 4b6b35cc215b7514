using System;
using System.Collections.Generic;
using System.Linq;

using StringDefs.Common;
namespace StringDefs.Grammar
{
    public static class Grammar
    {
        /// <summary>
        /// Determines whether the specified phrase is palindrome.
        /// </summary>
        public static bool IsPalindrome(this string phrase)
        {
            // Spaces are removed before case folding, and the listed punctuation after, so "A man,
            // a plan" compares letters only.
            phrase = StringDefs.Common.Common.StripWhiteSpaces(phrase).Trim().ToLower();
            phrase = StringDefs.Common.Common.StripChars(phrase, new char[] { ',', '.', '`', '!', '@', '#', '$', '%', '^', '&', '*', '(', ')', '-', '_', '=', '+', ':', ';', '\"', '\'', '<', '>', '?', '/', '~' });
            if (phrase.CompareTo(StringDefs.Common.Common.Reverse(phrase)) == 0)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Determines whether the specified string1 is anagram.
        /// </summary>
        public static bool IsAnagram(string a, string b)
        {
            bool status = true;
            a = StringDefs.Common.Common.StripWhiteSpaces(a).ToLower();
            b = StringDefs.Common.Common.StripWhiteSpaces(b).ToLower();
            // Equal length is checked first, then all characters are compared in sorted order, so
            // each must occur the same number of times: "aab" and "abb" do not match.
            if (a.Length != b.Length) status = false;
            else
            {
                IList<char> sortedA = a.OrderBy(c => c).ToList();
                IList<char> sortedB = b.OrderBy(c => c).ToList();
                for (int i = 0; i < sortedA.Count; i++)
                    if (sortedA[i] != sortedB[i])
                    {
                        status = false;
                        break;
                    }
            }
            return status;
        } 
        
        /// <summary>
        /// Determines whether this instance is passive voice.
        /// </summary>
        public static bool IsPassiveVoice(this string sentence)
        {
            // Looks for two-character slices anywhere in the text, not whole words; any sentence
            // containing "be", "ne", "by" or "ed" returns true.
            IList<string> ngram = Common.Common.NGrams(sentence, 2);
            foreach (string word in ngram)
                if (word.Equals("be") || word.Equals("ne") || word.Equals("by") || word.Equals("ed")) return true;
            return false;
        }
        
        /// <summary>
        /// On ties several tests pass, but each assigns the same minimum value.
        /// </summary>
        private static int _MinOfThree(int a, int b, int c)
        {
            int returnValue = 0;
            if (a <= b && a <= c) returnValue = a;
            if (b <= a && b <= c) returnValue = b;
            if (c <= a && c <= b) returnValue = c;
            return returnValue;
        }

        /// <summary>
        /// Needleman Wunsch Distance
        /// </summary>
        public static int NeedlemanDistance(this string first, string second, int GapCost)
        {
            int diag = 0;
            int m = first.Length;
            int n = second.Length;
            // Against an empty string every character of the other is a gap.
            if (m == 0) return n * GapCost;
            else if (n == 0) return m * GapCost;
            int[][] d = new int[m + 1][];
            int i = 0;
            for (; i <= m; i++) d[i] = new int[n + 1];
            i = 0;
            // The first row and column hold i * GapCost, so leading gaps cost GapCost each.
            for (; i <= n; i++) d[0][i] = i * GapCost;
            i = 0;
            for (; i <= m; i++) d[i][0] = i * GapCost;
            i = 1;
            for (; i <= m; i++)
            {
                for (int j = 1; j <= n; j++)
                {
                    // A mismatch costs 1 and a match 0, while gaps cost GapCost; with GapCost 1
                    // this behaves like edit distance in the interior.
                    if (first[i - 1] == second[j - 1]) diag = 0;
                    else diag = 1;
                    d[i][j] = _MinOfThree(d[i - 1][j] + GapCost,
                                   d[i][j - 1] + GapCost,
                                   d[i - 1][j - 1] + diag);
                }
            }
            return (d[m][n]);
        }

        /// <summary>
        /// Hamming Distance Approach
        /// </summary>
        public static int HammingDistance(string first, string second)
        {
            int diffCounter = 0;
            // Strings of unequal length throw instead of returning a count.
            if (first.Length == second.Length)
            {
                for (int counter = 0; counter < first.Length; counter++)
                {
                    if (first[counter] != second[counter]) diffCounter++;
                }
                return diffCounter;
            }
            else
            {
                throw new Exception("Hamming distance is only defined for strings of same length.");
            }
        }

        /// <summary>
        /// Determines whether the specified string1 and string2 have same Levenshtein distance to the given string.
        /// </summary>
        public static bool IsSameLevenshtein(string a, string b, string t)
        {
            return (LevenshteinDistance(a, t) == LevenshteinDistance(b, t));
        }
        /// <summary>
        /// Classical Levenshtein-Distance
        /// </summary>
        public static int LevenshteinDistance(string s, string t)
        {

            int n = s.Length;
            int m = t.Length;
            // d[i, j] holds the edit distance between the first i chars of s and the first j of t;
            // border cells hold i and j inserts or deletes.
            int[,] d = new int[n + 1, m + 1];
            if (n == 0)
            {
                return m;
            }
            if (m == 0)
            {
                return n;
            }
            int i = 0;
            while (i <= n)
            {
                // Post-increment stores i before advancing, giving 0, 1, 2, ... down the column.
                d[i, 0] = i++;
            }
            int j = 0;
            while (j <= m)
            {
                d[0, j] = j++;
            }
            for (i = 1; i <= n; i++)
            {
                j = 1;
                while (j <= m)
                {
                    int cost = (t[j - 1] == s[i - 1]) ? 0 : 1;
                    d[i, j] = Math.Min(
                    Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1),
                    d[i - 1, j - 1] + cost);
                    j++;
                }
            }
            return d[n, m];

        }
    }
}
