using StringDefs.Grammar;
using Xunit;

namespace StringDefsTests
{
    public class GrammarTests
    {
        [Fact]
        public void DetectsPalindromes()
        {
            Assert.True("A man, a plan, a canal: Panama".IsPalindrome());
            Assert.False("hello".IsPalindrome());
        }

        [Fact]
        public void DetectsPassiveVoiceByTwoLetterSlices()
        {
            Assert.True("The ball was thrown by John".IsPassiveVoice());
            Assert.False("John throws the ball".IsPassiveVoice());
        }
    }
}
