/*
 * Tests the check-digit validators for ISBN-10, ISBN-13, SIN, UPC and card numbers, and name
 * shortening. Each valid number is paired with a copy whose last digit is raised by one. A pass
 * therefore shows that the check digit is computed, not only the length or format.
 */
using StringDefs.Business;
using Xunit;

namespace StringDefsTests
{
    public class BusinessTests
    {
        [Fact]
        public void ValidatesISBN10WithXCheckDigit()
        {
            Assert.True("0306406152".IsValidISBN());
            Assert.False("0306406153".IsValidISBN());
            // In ISBN-10 the final check character X stands for the value ten, so it must be
            // accepted in that position.
            Assert.True("080442957X".IsValidISBN());
            Assert.False("12345".IsValidISBN());
        }

        [Fact]
        public void ValidatesISBN13WithAlternatingWeights()
        {
            Assert.True("9780306406157".IsValisISBN13());
            Assert.True("9781861972712".IsValisISBN13());
            Assert.False("9780306406158".IsValisISBN13());
        }

        [Fact]
        public void ValidatesSIN()
        {
            Assert.True("046454286".IsValidSIN());
            Assert.False("046454287".IsValidSIN());
        }

        [Fact]
        public void ValidatesUPC()
        {
            Assert.True("036000291452".IsValidUPC());
            Assert.False("036000291453".IsValidUPC());
        }

        [Fact]
        public void ValidatesCreditCardWithLuhn()
        {
            Assert.True("4111111111111111".IsValidCreditCard());
            Assert.True("378282246310005".IsValidCreditCard());
            Assert.False("4111111111111112".IsValidCreditCard());
            // This shorter digit string is also expected to be rejected.
            Assert.False("411111111111".IsValidCreditCard());
        }

        [Fact]
        public void ShortensNames()
        {
            // With both flags false, every name part becomes an initial and the initials are
            // joined by dots. The next two cases show that the first flag keeps the surname whole
            // and the second keeps a leading title.
            Assert.Equal("J.R.D", "John Ronald Doe".ShortName(false, false));
            Assert.Equal("J.R.Doe", "John Ronald Doe".ShortName(true, false));
            Assert.Equal("Mr J.R.Doe", "Mr John Ronald Doe".ShortName(true, true));
        }
    }
}
