using System;
using StringDefs.Grammar;
using StringDefs.Phonetic;

// Shows a caller's use of the library on the words given on the command line.
foreach (var word in args)
{
    Console.WriteLine("{0}: Soundex {1}, NYSIIS {2}, palindrome {3}, Levenshtein distance to {4}: {5}",
        word, word.Soundex(), word.NYSIIS(), word.IsPalindrome(), args[0], Grammar.LevenshteinDistance(word, args[0]));
}
