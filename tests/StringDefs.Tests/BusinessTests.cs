using StringDefs.Business;
using Xunit;

namespace StringDefsTests
{
    public class BusinessTests
    {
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
            Assert.False("411111111111".IsValidCreditCard());
        }

        [Fact]
        public void ShortensNames()
        {
            Assert.Equal("J.R.D", "John Ronald Doe".ShortName(false, false));
            Assert.Equal("J.R.Doe", "John Ronald Doe".ShortName(true, false));
            Assert.Equal("Mr J.R.Doe", "Mr John Ronald Doe".ShortName(true, true));
        }
    }
}
