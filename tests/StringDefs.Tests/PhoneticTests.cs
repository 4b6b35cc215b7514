using StringDefs.Phonetic;
using Xunit;

namespace StringDefsTests
{
    public class PhoneticTests
    {
        [Fact]
        public void SoundexCodesAnyCase()
        {
            Assert.Equal("R163", "robert".Soundex());
            Assert.Equal("R163", "Robert".Soundex());
            Assert.Equal("R163", "ROBERT".Soundex());
            Assert.Equal("R163", "Rupert".Soundex());
            Assert.Equal("R150", "Rubin".Soundex());
            Assert.Equal("T522", "Tymczak".Soundex());
            Assert.Equal("L000", "lee".Soundex());
            Assert.Equal("L300", "Lloyd".Soundex());
            Assert.True("Robert".IsSameSoundex("RUPERT"));
        }
    }
}
