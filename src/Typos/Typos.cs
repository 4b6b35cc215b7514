using System.Collections.Generic;
using System.Text;

namespace StringDefs.Typos
{
    /// <summary>
    /// The maps are shared static state and start empty; without the Init calls the key-based typo
    /// methods return nothing, and calling an Init twice throws on duplicate keys.
    /// </summary>
    public static class Typos
    {
        #region fields
        /// <summary>
        /// A dictionary of key=letter and value = letters that may be mistyped
        /// </summary>
        public static Dictionary<char, string> PhoneticKeyMap = new Dictionary<char, string>();

        /// <summary>
        /// A dictionary of key=letter and value = neighbouring letters
        /// </summary>
        public static Dictionary<char, string> MissedKeyMap = new Dictionary<char, string>();

        /// <summary>
        /// A dictionary of key=phrase and value=List of typos
        /// </summary>
        public static Dictionary<string, List<string>> TypoMap = new Dictionary<string, List<string>>();

        #endregion

        /// <summary>
        /// Gradual version of the RemoveSpaces extension, we remove one space at a time
        /// </summary>
        static List<string> RemoveSpacesGradually(string phrase)
        {
            var result = new List<string>();
            var list = new List<int>();

            for (int i = 0; i < phrase.Length; i++)
            {
                if (phrase[i] == ' ')//it is a space we are tracking
                    list.Add(i);
            }

            // A phrase with a single space yields nothing here; that case is covered by the full
            // removal in GetSkipSpaceTypos.
            if (list.Count > 1)
            {
                foreach (var j in list)
                {
                    // Indexes come from the original phrase and each removal starts from it again,
                    // so they stay valid.
                    result.Add(phrase.Remove(j, 1));
                }
            }

            return result;
        }

        /// <summary>
        /// Gets an  updated string without one letter
        /// </summary>
        /// <param name="skipIndex">index of the letter we are skipping</param>
        static string SkipThisLetter(string word, int skipIndex)
        {
            StringBuilder sb = new StringBuilder();

            int index = 0;

            foreach (var c in word.ToCharArray())
            {
                if (index != skipIndex)
                    sb.Append(c.ToString());

                index++;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Gets an updated string with double of a letter
        /// </summary>
        /// <param name="index">index of the letter we are doubling</param>
        static string DoubleThisLetter(string word, int index)
        {
            StringBuilder sb = new StringBuilder();

            int i = 0;
            foreach (var c in word.ToCharArray())
            {
                if (i == index)
                    sb.Append(c.ToString() + c.ToString());
                else
                    sb.Append(c.ToString());

                i++;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns a string with 2 positions switched
        /// </summary>
        /// <param name="first">index of the first letter</param>
        /// <param name="second">index of the second letter, note, the reverse will take place only if first and second indexes are adjacent</param>
        static string ReverseThisPair(string word, int first, int second)
        {
            StringBuilder sb = new StringBuilder();

            char[] letters = word.ToCharArray();

            // Both indexes must lie inside the word; they are swapped whether or not they are
            // adjacent.
            char cachedLetter = letters[first];

            letters[first] = letters[second];

            letters[second] = cachedLetter;

            foreach (var x in letters)
            {
                sb.Append(x.ToString());
            }

            return sb.ToString();
        }

        /// <summary>
        /// Initializes the dictionary of missed keys, this should be called at app/web startup
        /// </summary>
        public static void InitMissedKeyMap()
        {
            // Each value is a comma-separated list of nearby keys, split on ',' when used. Lower
            // and upper case are listed separately because lookups are by exact character.
            MissedKeyMap.Add('a', "q,w,s,x,z");
            MissedKeyMap.Add('b', "v,g,h,n");
            MissedKeyMap.Add('c', "x,d,f,v");
            MissedKeyMap.Add('d', "s,e,r,f,c,x");
            MissedKeyMap.Add('e', "w,3,4,r,f,d,s");
            MissedKeyMap.Add('f', "d,r,t,g,v,c");
            MissedKeyMap.Add('g', "f,t,y,h,b,v");
            MissedKeyMap.Add('h', "g,y,u,j,n,b");
            MissedKeyMap.Add('i', "u,8,9,o,l,k,j");
            MissedKeyMap.Add('j', "h,u,i,k,m,n");
            MissedKeyMap.Add('k', "j,i,o,l,m");
            MissedKeyMap.Add('l', "k,o,p");
            MissedKeyMap.Add('m', "n,j,k");
            MissedKeyMap.Add('n', "b,h,j,m");
            MissedKeyMap.Add('o', "i,9,0,p,l,k");
            MissedKeyMap.Add('p', "o,0,l");
            MissedKeyMap.Add('q', "1,2,w,s,a");
            MissedKeyMap.Add('r', "e,4,5,t,g,f,d");
            MissedKeyMap.Add('s', "a,w,e,d,x,z");
            MissedKeyMap.Add('t', "r,5,6,y,h,g,f");
            MissedKeyMap.Add('u', "y,7,8,i,k,j,h");
            MissedKeyMap.Add('v', "c,f,g,b");
            MissedKeyMap.Add('w', "q,2,3,e,d,s,a");
            MissedKeyMap.Add('x', "z,s,d,c");
            MissedKeyMap.Add('y', "t,6,7,u,j,h,g");
            MissedKeyMap.Add('z', "a,s,x");

            MissedKeyMap.Add('A', "Q,W,S,X,Z");
            MissedKeyMap.Add('B', "V,G,H,N");
            MissedKeyMap.Add('C', "X,D,F,V");
            MissedKeyMap.Add('D', "S,E,R,F,C,X");
            MissedKeyMap.Add('E', "W,3,4,R,F,D,S");
            MissedKeyMap.Add('F', "D,R,T,G,V,C");
            MissedKeyMap.Add('G', "F,T,Y,H,B,V");
            MissedKeyMap.Add('H', "G,Y,U,J,N,B");
            MissedKeyMap.Add('I', "U,8,9,O,L,K,J");
            MissedKeyMap.Add('J', "H,U,I,K,M,N");
            MissedKeyMap.Add('K', "J,I,O,L,M");
            MissedKeyMap.Add('L', "K,O,P");
            MissedKeyMap.Add('M', "N,J,K");
            MissedKeyMap.Add('N', "B,H,J,M");
            MissedKeyMap.Add('O', "I,9,0,P,L,K");
            MissedKeyMap.Add('P', "O,0,L");
            MissedKeyMap.Add('Q', "1,2,W,S,A");
            MissedKeyMap.Add('R', "E,4,5,T,G,F,D");
            MissedKeyMap.Add('S', "A,W,E,D,X,Z");
            MissedKeyMap.Add('T', "R,5,6,Y,H,G,F");
            MissedKeyMap.Add('U', "Y,7,8,I,K,J,H");
            MissedKeyMap.Add('V', "C,F,G,B");
            MissedKeyMap.Add('W', "Q,2,3,E,D,S,A");
            MissedKeyMap.Add('X', "Z,S,D,C");
            MissedKeyMap.Add('Y', "T,6,7,U,J,H,G");
            MissedKeyMap.Add('Z', "A,S,X");

        }

        /// <summary>
        /// Processes a single word (hence the ForLetter suffix) returning a collection of strings (hence plural), resulting from creating mistyped version of the
        /// word with 1 letter mistyped per instance within the word
        /// </summary>
        /// <param name="letterIndex">mistype this letter in all possible contexts</param>
        static List<string> GetNeighbourTyposForThisLetter(string word, int letterIndex)
        {
            var result = new List<string>();

            char c = word[letterIndex];
            string temp = string.Empty;

            if (MissedKeyMap.TryGetValue(c, out temp))
            {
                var neighbours = temp.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);

                // The letter is replaced by a '*' marker before substitution; Replace swaps every
                // '*', so a word already containing '*' gets all of them changed.
                word = word.Remove(letterIndex, 1);
                word = word.Insert(letterIndex, "*");

                foreach (var n in neighbours)
                {
                    result.Add(word.Replace("*", n));
                }
            }

            return result;
        }

        /// <summary>
        /// Processes a single word (hence the ForLetter suffix) returning a collection of strings (hence plural), resulting from creating 
        /// mistyped word with additional key left and right to the mistyped key
        /// </summary>
        static List<string> GetInsertedKeyTyposForThisLetter(string word, int letterIndex)
        {
            var result = new List<string>();

            char c = word[letterIndex];
            string temp = string.Empty;

            if (MissedKeyMap.TryGetValue(c, out temp))
            {
                var neighbours = temp.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);

                foreach (var n in neighbours)
                {
                    // Each neighbour is inserted both before and after the letter, giving two
                    // typos per neighbour. Example: 'l' in "la" with neighbours k,o,p yields six
                    // strings.
                    result.Add(word.Insert(letterIndex, n));
                    result.Add(word.Insert((letterIndex + 1), n));
                }
            }

            return result;
        }

        /// <summary>
        /// Initializes the dictionary containing phonetic similarities, should be called as early as possible (bootup time)
        /// </summary>
        public static void InitPhoneticKeyMap()
        {
            // Only vowels and 'y' have sound-alike entries; other letters produce no phonetic
            // typos.
            PhoneticKeyMap.Add('a', "e,o,u");
            PhoneticKeyMap.Add('e', "a,i");
            PhoneticKeyMap.Add('i', "y,e");
            PhoneticKeyMap.Add('o', "u,a");
            PhoneticKeyMap.Add('u', "o");
            PhoneticKeyMap.Add('y', "i");

            PhoneticKeyMap.Add('A', "E,O,U");
            PhoneticKeyMap.Add('E', "A,I");
            PhoneticKeyMap.Add('I', "Y,E");
            PhoneticKeyMap.Add('O', "U,A");
            PhoneticKeyMap.Add('U', "O");
            PhoneticKeyMap.Add('Y', "I");

        }

        /// <summary>
        /// Gets typos for a single letter within a word and returns a List of mistyped words, each with 1 letter converted into a phonetic similarity
        /// </summary>
        static List<string> GetPhoneticKeyTypoForThisLetter(string word, int letterIndex)
        {
            var result = new List<string>();

            char c = word[letterIndex];
            string temp = string.Empty;

            if (PhoneticKeyMap.TryGetValue(c, out temp))
            {
                var phoneticSimilars = temp.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);

                word = word.Remove(letterIndex, 1);
                word = word.Insert(letterIndex, "*");

                foreach (var n in phoneticSimilars)
                {
                    result.Add(word.Replace("*", n));
                }
            }

            return result;
        }

        /// <summary>
        /// Gets a list of typos by simple space removal, iterating one char at a time
        /// </summary>
        public static List<string> GetSkipSpaceTypos(this string phrase)
        {
            var result = new List<string>();

            result.AddRange(RemoveSpacesGradually(phrase));
            // The fully joined phrase is always added, even with no spaces, in which case it
            // equals the input.
            result.Add(phrase.Replace(" ", string.Empty));

            return result;
        }

        /// <summary>
        /// Gets a list of typos by simple letter removal from the original string, processing one letter at a time
        /// </summary>
        public static List<string> GetSkipLetterTypos(this string phrase)
        {
            var result = new List<string>();

            for (int i = 0; i < phrase.Length; i++)
            {
                string temp = SkipThisLetter(phrase, i);
                // Only a one-letter phrase produces an empty string here, and that result is left
                // out.
                if (temp != "")
                    result.Add(temp);
            }

            return result;
        }

        /// <summary>
        /// Gets a list of typos by switching adjacent letters in the original word, one letter at a time
        /// </summary>
        public static List<string> GetReverseLettersTypos(this string phrase)
        {
            var result = new List<string>();

            // A phrase of length n yields n - 1 swaps; swapping two equal letters returns the
            // phrase unchanged, and results may repeat.
            for (int i = 0; i < phrase.Length - 1; i++)
            {
                string temp = ReverseThisPair(phrase, i, i + 1);
                if (temp != "")
                    result.Add(temp);
            }

            return result;
        }

        /// <summary>
        /// Pumps a word through GetNeighbourTyposForThisLetter one letter at a time, resulting in a List of words where each has one keyword mistyped 
        /// (consult documentation)
        /// </summary>
        public static List<string> GetMissedKeyTypos(this string phrase)
        {
            var result = new List<string>();

            // The result holds one entry per neighbour of every mapped letter, duplicates
            // included; letters missing from the map add nothing.
            for (int i = 0; i < phrase.Length; i++)
            {
                result.AddRange(GetNeighbourTyposForThisLetter(phrase, i));
            }

            return result;
        }

        /// <summary>
        /// Pumps a word through GetInsertedKeyTyposForThisLetter one letter at a time, resulting in a List of generated typos
        /// </summary>
        public static List<string> GetInsertedKeyTypos(this string phrase)
        {
            var result = new List<string>();

            for (int i = 0; i < phrase.Length; i++)
                result.AddRange(GetInsertedKeyTyposForThisLetter(phrase, i));

            return result;
        }

        /// <summary>
        /// Pumps a word through GetPhoneticKeyTypoForThisLetter one letter at a time, resulting in a List of generated typos
        /// </summary>
        public static List<string> GetPhoneticKeyTypos(this string phrase)
        {
            var result = new List<string>();

            for (int i = 0; i < phrase.Length; i++)
            {
                result.AddRange(GetPhoneticKeyTypoForThisLetter(phrase, i));
            }

            return result;
        }
    }
}
