/*
 * Splits a sentence on spaces, dropping empty entries, and joins each pair of adjacent tokens with
 * one space. Bigrams returns every pair in order, while Collocations counts the pairs in a
 * dictionary and keeps those seen at least twice.
 */
using System.Collections.Generic;

namespace StringDefs.NLP
{
    public static class NLP
    {
        /// <summary>
        /// Gets successive pairs of words in a sentence, including punctuation
        /// </summary>
        /// <param name="sentence">Required</param>
        public static IList<string> Bigrams(this string sentence)
        { 
            var result = new List<string>();

            string[] tokens=sentence.Split(new[]{' '}, System.StringSplitOptions.RemoveEmptyEntries);
            
            // With fewer than two tokens the loop never runs and the list stays empty; for
            // example, "a b c" yields "a b" and "b c".
            for(int i=0;i<tokens.Length-1;i++)
            {
                result.Add(tokens[i]+" "+tokens[i+1]);
            }

            return result;
        }

        public static IList<string> Collocations(this string sentence)
        {
            var result = new List<string>();
            var dict = new Dictionary<string, int>();

            string[] tokens = sentence.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < tokens.Length - 1; i++)
            {
                string key = tokens[i] + " " + tokens[i + 1];
                if (!dict.ContainsKey(key))
                    dict.Add(key, 1);
                else
                    dict[key]++;
                    
            }

            // keep pairs that occur at least twice
            foreach (string k in dict.Keys)
            {
                // Each repeated pair is added once, however many times it occurs.
                if(dict[k]>=2)
                  result.Add(k);
               
            }

            return result;
        }
    }
}
