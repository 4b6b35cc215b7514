/*
 * Checks the subsequence and substring helpers. The subsequence "GTAB" skips characters between
 * its matches, while the substring "abcd" must be contiguous. An empty input yields an empty
 * string or a length of zero.
 */
using StringDefs.Bioinformatics;
using Xunit;

namespace StringDefsTests
{
    public class BioinformaticsTests
    {
        [Fact]
        public void LongestCommonSubsequenceAndRatio()
        {
            Assert.Equal("GTAB", "AGGTAB".LongestCommonSubsequence("GXTXAYB"));
            // The ratio is compared to 10 decimal places, so floating-point rounding cannot fail
            // the check.
            Assert.Equal(0.6, "abc".LCSR("abcde", "abc"), 10);
        }

        [Fact]
        public void LongestCommonSubstring()
        {
            Assert.Equal("abcd", "xabcdy".LongestCommonSubstring("zzabcdq"));
            Assert.Equal(4, "xabcdy".LCSLength("zzabcdq"));
            Assert.Equal("", "".LongestCommonSubstring("abc"));
            Assert.Equal(0, "abc".LCSLength(""));
        }
    }
}
