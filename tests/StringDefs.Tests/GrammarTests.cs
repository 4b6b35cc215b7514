/*
 * Tests palindrome, anagram and passive-voice detection, and the edit-distance functions, using
 * worked word pairs with known distances.
 */
using System;
using StringDefs.Grammar;
using Xunit;

namespace StringDefsTests
{
    public class GrammarTests
    {
        [Fact]
        public void DetectsPalindromes()
        {
            // Case, spaces and punctuation are ignored, or this phrase would not read the same
            // both ways.
            Assert.True("A man, a plan, a canal: Panama".IsPalindrome());
            Assert.False("hello".IsPalindrome());
        }

        [Fact]
        public void AnagramsNeedTheSameLetterCounts()
        {
            Assert.True(Grammar.IsAnagram("listen", "silent"));
            // Case and the space in "dirty room" are ignored.
            Assert.True(Grammar.IsAnagram("Dormitory", "dirty room"));
            // The two strings use the same letters in different counts, so they are not anagrams.
            Assert.False(Grammar.IsAnagram("aab", "abb"));
            Assert.False(Grammar.IsAnagram("abc", "aab"));
        }

        [Fact]
        public void DetectsPassiveVoiceByTwoLetterSlices()
        {
            Assert.True("The ball was thrown by John".IsPassiveVoice());
            Assert.False("John throws the ball".IsPassiveVoice());
        }

        [Fact]
        public void EditDistances()
        {
            Assert.Equal(3, Grammar.LevenshteinDistance("kitten", "sitting"));
            // "kitten" is 2 edits from "sittin" but 3 from "sitting".
            Assert.False(Grammar.IsSameLevenshtein("kitten", "sittin", "sitting"));
            Assert.Equal(3, Grammar.HammingDistance("karolin", "kathrin"));
            // Hamming distance needs strings of equal length; the test accepts any exception type.
            Assert.ThrowsAny<Exception>(() => Grammar.HammingDistance("abc", "ab"));
            Assert.Equal(3, "kitten".NeedlemanDistance("sitting", 1));
            // "bcd" against "abcd" needs one gap, and with a gap cost of 2 that gives 2.
            Assert.Equal(2, "bcd".NeedlemanDistance("abcd", 2));
            // The empty string against "ab" needs two gaps: 2 × 2 = 4.
            Assert.Equal(4, "".NeedlemanDistance("ab", 2));
        }
    }
}
