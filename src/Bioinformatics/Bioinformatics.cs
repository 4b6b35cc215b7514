/*
 * Finds the longest common subsequence and the longest common contiguous substring of two strings
 * with dynamic-programming tables. The subsequence path pads both strings with a leading space,
 * fills a table through CreateLCSMatrix and walks it back from the bottom-right cell to rebuild
 * the characters. LCSR turns a subsequence length into a ratio. The two substring methods each
 * fill their own table of common-run lengths, one keeping only the best length and the other also
 * the text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace StringDefs.Bioinformatics
{
    public static class Bioinformatics
    {

        //Longest Common Subsequence
        static Int32[,] CreateLCSMatrix(string x, string y)
        {
            int m = x.Length;
            int n = y.Length;
            int[,] L = new int[m, n];
            int i = 0;
            for (; i < m; i++)
                L[i, 0] = 0;
            i = 0;
            for (; i < n; i++)
                L[0, i] = 0;
            i = 1;
            for (; i < m; i++)
            {
                for (int j = 1; j < n; j++)
                {
                    if (x[i] == y[j])
                        L[i, j] = L[i - 1, j - 1] + 1;
                    else
                        L[i, j] = Math.Max(L[i, j - 1], L[i - 1, j]);
                }
            }
            return L;
        }

        /// <summary>
        /// longest-common-subsequence
        /// </summary>
        public static string LongestCommonSubsequence(this string x, string y)
        {
            List<char> lcs = new List<char>();
            StringBuilder sb = new StringBuilder();
            // The leading space fills the index 0 that CreateLCSMatrix skips; a null argument
            // becomes just " " here and yields an empty result.
            x = " " + x;
            y = " " + y;
            int[,] L = CreateLCSMatrix(x, y);
            int m = x.Length;
            int n = y.Length;

            int i = m - 1;
            int j = n - 1;


            // A character is taken when the cell came from its diagonal with a match; otherwise
            // the walk steps toward the larger neighbour, moving left on ties. For "ABC" and "AC"
            // it takes 'C' at (3, 2), steps up past 'B', then takes 'A' at (1, 1).
            while (i > 0 && j > 0)
            {
                if (L[i, j] == L[i - 1, j - 1] + 1 && x[i] == y[j])
                {
                    lcs.Add(x[i]);
                    i--;
                    j--;
                }
                else if (L[i - 1, j] > L[i, j - 1])
                    i--;
                else
                    j--;
            }
            // Characters were gathered from the end, so [C, A] is appended backward as "AC".
            for (i = lcs.Count - 1; i >= 0; i--)
            {
                sb.Append(lcs[i].ToString());
            }
            return sb.ToString();
        }


        /// <summary>
        /// Calculates Longest-Common-Subsequence-Ratio or LCSR
        /// </summary>
        public static double LCSR(this string x, string y, string lcs)
        {
            // For an LCS of length 2 from "ABC" and "AC" this gives 2 / 3, about 0.67. If both
            // strings are empty, 0.0 / 0 is NaN, NaN < 1 is false and 1 is returned.
            double LCSR = ((double)lcs.Length) / Math.Max(x.Length, y.Length);
            return LCSR < 1 ? LCSR : 1;
        }



        /// <summary>
        /// <param name="str1" ></param>
        /// <param name="str2" ></param>
        /// <returns>Length of the longest common sub-string 
        /// (continuous)</returns>
        /// </summary>
        public static int LCSLength(this string str1, string str2)
        {
            if (string.IsNullOrEmpty(str1)
                || string.IsNullOrEmpty(str2))
                return 0;

            // len[i, j] is the length of the common run ending at str1[i] and str2[j], reset to 0
            // on a mismatch; for "abcd" and "xbcy" it reaches 2 at (2, 2).
            int[,] len = new int[str1.Length, str2.Length];
            int result = 0;
            for (int i = 0; i < str1.Length; i++)
            {
                for (int j = 0; j < str2.Length; j++)
                {
                    if (str1[i] != str2[j])
                        len[i, j] = 0;
                    else
                    {
                        if (i == 0 || j == 0)
                            len[i, j] = 1;
                        else
                            len[i, j] = 1 + len[i - 1, j - 1];
                        if (len[i, j] > result)
                        {
                            result = len[i, j];
                        }
                    }
                }
            }
            return result;
        }


        /// <summary>Longest common sub-string of two strings
        /// <param name="str1" ></param>
        /// <param name="str2" ></param>
        /// <returns></returns>
        public static string LongestCommonSubstring(this string str1, string str2)
        {
            if (string.IsNullOrEmpty(str1)
                || string.IsNullOrEmpty(str2))
                return string.Empty;

            int[,] len = new int[str1.Length, str2.Length];
            int maxlen = 0;
            int start = 0;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < str1.Length; i++)
            {
                for (int j = 0; j < str2.Length; j++)
                {
                    if (str1[i] != str2[j])
                        len[i, j] = 0;
                    else
                    {
                        if (i == 0 || j == 0)
                            len[i, j] = 1;
                        else
                            len[i, j] = 1 + len[i - 1, j - 1];
                        // Only a strictly longer run replaces the best one, so among equal longest
                        // runs the first reached in row order is kept. cstart is where the new run
                        // begins in str1; if it equals the stored start one character is appended,
                        // otherwise the builder is refilled from str1.
                        if (len[i, j] > maxlen)
                        {
                            maxlen = len[i, j];
                            int cstart = i - len[i, j] + 1;
                            if (start == cstart)
                            {
                                sb.Append(str1[i]);
                            }
                            else
                            {
                                start = cstart;
                                sb.Remove(0, sb.Length);
                                sb.Append(str1.Substring(start, i + 1 - start));
                            }
                        }
                    }
                }
            }
            return sb.ToString();
        }
    }
}
