/*
 * Checks Soundex on classic names in every letter case, and NYSIIS on a table of surnames. Each
 * Theory row runs as its own test case.
 */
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
            // Codes shorter than three digits are padded with zeros to four characters.
            Assert.Equal("L000", "lee".Soundex());
            // The second 'l' shares the first letter's code, so it is not coded again.
            Assert.Equal("L300", "Lloyd".Soundex());
            // 'c', 'k' and 's' share one code and collapse into a single 2.
            Assert.Equal("J250", "Jackson".Soundex());
            Assert.True("Robert".IsSameSoundex("RUPERT"));
        }

        /// <summary>
        /// The rows exercise NYSIIS prefix rules ("Mac", "Kn", "Sch", "Ph"), suffix rules ("ee",
        /// "ie", "dt", "rd") and final-letter rules. Vowels after the first letter become 'A'.
        /// </summary>
        [Theory]
        [InlineData("Smith", "SNAT")]
        [InlineData("Johnson", "JANSAN")]
        [InlineData("Williams", "WALAN")]
        [InlineData("Jones", "JAN")]
        [InlineData("Brown", "BRAN")]
        [InlineData("Thomas", "TAN")]
        [InlineData("Knight", "NAGT")]
        [InlineData("Ralph", "RALF")]
        [InlineData("Fischer", "FASAR")]
        [InlineData("Bishop", "BASAP")]
        [InlineData("MacDonald", "MCDANALD")]
        [InlineData("Schmidt", "SNAD")]
        [InlineData("Stephen", "STAFAN")]
        [InlineData("Joseph", "JASAF")]
        [InlineData("Murphy", "MARFY")]
        [InlineData("Davis", "DAV")]
        [InlineData("White", "WAT")]
        [InlineData("Wright", "WRAGT")]
        [InlineData("Jackson", "JACSAN")]
        [InlineData("Mack", "MC")]
        [InlineData("Edwards", "EDWARD")]
        [InlineData("Graham", "GRAHAN")]
        [InlineData("Hackney", "HACNY")]
        public void NYSIISCodesNames(string name, string code)
        {
            Assert.Equal(code, name.NYSIIS());
        }
    }
}
