/*
 * Checks each typo generator on short words. The key maps are built once, in the static
 * constructor, before any test in the class runs.
 */
using StringDefs.Typos;
using Xunit;

namespace StringDefsTests
{
    public class TyposTests
    {
        static TyposTests()
        {
            Typos.InitMissedKeyMap();
            Typos.InitPhoneticKeyMap();
        }

        [Fact]
        public void GeneratesTypos()
        {
            // Each variant drops one space, and the last drops both.
            Assert.Equal(new[] { "ab c", "a bc", "abc" }, "a b c".GetSkipSpaceTypos());
            Assert.Equal(new[] { "at", "ct", "ca" }, "cat".GetSkipLetterTypos());
            Assert.Equal(new[] { "act", "cta" }, "cat".GetReverseLettersTypos());
            // Neighbouring keys replace 'l' first (k, o, p) and then 'a' (q, w, s, x, z).
            Assert.Equal(new[] { "ka", "oa", "pa", "lq", "lw", "ls", "lx", "lz" }, "la".GetMissedKeyTypos());
            var inserted = "la".GetInsertedKeyTypos();
            Assert.Equal(16, inserted.Count);
            // Each neighbour key is inserted before and after its letter, giving 16 variants for
            // "la".
            Assert.Equal(new[] { "kla", "lka" }, inserted.GetRange(0, 2));
            Assert.Equal(new[] { "cet", "cot", "cut" }, "cat".GetPhoneticKeyTypos());
        }
    }
}
