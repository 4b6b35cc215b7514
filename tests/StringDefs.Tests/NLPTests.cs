/*
 * Checks that bigrams are adjacent word pairs in order and that a single word gives none.
 * Collocations keep only the bigrams seen more than once.
 */
using StringDefs.NLP;
using Xunit;

namespace StringDefsTests
{
    public class NLPTests
    {
        [Fact]
        public void Bigrams()
        {
            Assert.Equal(new[] { "the quick", "quick brown", "brown fox" }, "the quick brown fox".Bigrams());
            Assert.Empty("fox".Bigrams());
        }

        [Fact]
        public void CollocationsAreRepeatedBigrams()
        {
            // Only "new york" and "york is" occur twice. Each is listed once, in first-seen order.
            Assert.Equal(new[] { "new york", "york is" }, "new york is big and new york is old".Collocations());
        }
    }
}
