/*
 * Covers the general string helpers: counting, case changes, reversal, n-grams, stripping,
 * quoting, sorting, character setting, subsequence checks and delimiter insertion. Each expected
 * value pins down an exact output, including trailing spaces and which occurrences are removed.
 */
using System.Collections.Generic;
using StringDefs.Common;
using Xunit;

namespace StringDefsTests
{
    public class CommonTests
    {
        [Fact]
        public void WordCountSplitsOnPunctuationAndSpaces()
        {
            // The six words are Hello, world, How, are, you and fine. Punctuation and the double
            // space do not produce empty words.
            Assert.Equal(6, "Hello, world. How are you;  fine".WordCount());
            // Only '-' splits here, giving "a", "b" and "c d". The given array replaces the
            // default separators; if spaces still split, the count would be 4.
            Assert.Equal(3, "a-b-c d".WordCount(new[] { '-' }));
        }

        [Fact]
        public void CaseChanges()
        {
            Assert.True('A'.IsUpperCase());
            Assert.False('a'.IsUpperCase());
            Assert.Equal("hELLO wORLD", "Hello World".ToggleCase());
            // A capital follows each '.', '?' or '!', the rest is lowercased, and a space is
            // inserted where "you?i" had none.
            Assert.Equal("Hello world. How are you? I am fine! Ok", "hello WORLD. how are you?i am fine!ok".SentenceCase());
            // The output keeps a trailing separator after the last word.
            Assert.Equal("John Doe Smith ", "john doe smith".InitialUpperCase(' '));
        }

        [Fact]
        public void ReversesCharactersAndWords()
        {
            Assert.Equal("cba", "abc".Reverse());
            Assert.Equal("four three two one", "one two three four".WordReverse());
            Assert.Equal("two one", "one two".WordReverse());
        }

        [Fact]
        public void NGramsAreOverlappingSlices()
        {
            Assert.Equal(new[] { "ab", "bc", "cd" }, "abcd".NGrams(2));
            Assert.Empty("ab".NGrams(3));
        }

        [Fact]
        public void StripsAndRemoves()
        {
            Assert.Equal("abc", " a b  c ".StripWhiteSpaces());
            Assert.Equal("abc", "a,b.c!".StripChars(new[] { ',', '.', '!' }));
            // The params overload removes every "the", giving "cat dog".
            Assert.Equal("cat dog", "the cat and the dog".MultiRemove("the", "and"));
            // The list overload removes only the first match of each string. "the " goes from the
            // front, then "and ", so the second "the" stays.
            Assert.Equal("cat the dog", "the cat and the dog".MultiRemove(new List<string> { "the ", "and " }));
            // Only the first occurrence of each letter is kept: p r o g, skip r, a m, skip m, i n,
            // skip g.
            Assert.Equal("progamin", "programming".StripRepeatChars());
            // Only runs of the same letter collapse here, so "oo", "kk" and "ee" shrink but the
            // later single e stays.
            Assert.Equal("bokeper", "bookkeeper".StripConsecutiveRepeatChars());
        }

        [Fact]
        public void QuotesAndUnquotes()
        {
            Assert.Equal("\"abc\"", "abc".Quote());
            Assert.Equal("abc", "abc".Quote().UnQuote());
            Assert.Equal("abc", "\"abc\"".UnQuote());
            // Single quotes are stripped as well as double quotes.
            Assert.Equal("abc", "'abc'".UnQuote());
        }

        [Fact]
        public void CharacterTests()
        {
            Assert.True("abc".ContainsAnyOf(new[] { 'x', 'c' }));
            Assert.False("abc".ContainsAnyOf(new[] { 'x' }));
            Assert.True("Abc".StartsWithAlphabets());
            Assert.False("1abc".StartsWithAlphabets());
            Assert.True('E'.isVowel());
            Assert.False('x'.isVowel());
        }

        [Fact]
        public void SortsInPlaceAndListsLetters()
        {
            IList<string> names = new List<string> { "pear", "banana", "apple" };
            // Assert.Same shows that the list is sorted in place and the same instance is
            // returned.
            Assert.Same(names, names.AlphabeticalSort());
            Assert.Equal(new[] { "apple", "banana", "pear" }, names);
            // The letters come back distinct and sorted, not in first-seen order, which would be
            // b, a, n.
            Assert.Equal(new[] { 'a', 'b', 'n' }, "banana".Alphabets());
        }

        [Fact]
        public void SetsCharacters()
        {
            // The first three characters are overwritten; the rest are kept.
            Assert.Equal("***def", "abcdef".SetChars('*', 3));
            Assert.Equal("###", "abc".SetChar('#'));
            // "abc" is the shared prefix, so 3 leading characters match.
            Assert.Equal(3, Common.SameTill("abcdef", "abcxyz"));
        }

        [Fact]
        public void SubSequenceKeepsOrder()
        {
            Assert.True("abcde".IsSubSequence("ace"));
            Assert.True("banana".IsSubSequence("bnn"));
            Assert.False("abc".IsSubSequence("cb"));
            // Each source character can be matched only once, so one 'a' cannot satisfy "aa".
            Assert.False("abc".IsSubSequence("aa"));
            Assert.False("abc".IsSubSequence("x"));
        }

        [Fact]
        public void InsertsDelimiters()
        {
            // Groups of three with a short final group "j"; a longer delimiter does not change the
            // grouping.
            Assert.Equal("abc-def-ghi-j", "abcdefghij".InsertDelimiter("-", 3));
            Assert.Equal("abc--def--ghi--j", "abcdefghij".InsertDelimiter("--", 3));
            Assert.Equal("ab-cd-ef-gh", "abcdefgh".InsertDelimiter("-"));
            Assert.Equal("ab--cd--ef--gh", "abcdefgh".InsertDelimiter("--"));
            // With no arguments the groups have two characters and the delimiter is a comma.
            Assert.Equal("ab,cd,ef,gh", "abcdefgh".InsertDelimiter());
        }
    }
}
