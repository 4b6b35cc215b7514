/*
 * Tests tag stripping and the extractors for hyperlinks, URLs, email addresses and IPv4 addresses.
 * Duplicates are removed and first-seen order is kept.
 */
using StringDefs.Web;
using Xunit;

namespace StringDefsTests
{
    public class WebTests
    {
        [Fact]
        public void StripsTags()
        {
            // Removed tags can leave extra spaces, including a trailing one, so the expected text
            // keeps them.
            Assert.Equal("Hello  world ", "<p>Hello <b>world</b></p>".StripTags());
            // A lone '<' with no closing '>' is not a tag and stays in the text.
            Assert.Equal("a < b ", "a < b".StripTags());
        }

        [Fact]
        public void ExtractsLinksUrlsEmailsAndIps()
        {
            // Relative links are kept and the repeated absolute link appears once.
            Assert.Equal(new[] { "http://a.com/x", "/rel" },
                "<a href=\"http://a.com/x\">x</a> <a href=\"/rel\">y</a> <a href=\"http://a.com/x\">x</a>".ExtractHyperlinks());
            Assert.Equal(new[] { "http://example.com/path?a=1", "ftp://files.net/x.zip" },
                "see http://example.com/path?a=1 and ftp://files.net/x.zip".ExtractUrls());
            // The trailing comma is not part of the address and the repeated address appears once.
            Assert.Equal(new[] { "john.doe@example.com", "jane_d@mail.co.uk" },
                "mail john.doe@example.com or jane_d@mail.co.uk, john.doe@example.com".ExtractEmailAddresses());
            Assert.Equal(new[] { "192.168.1.1", "10.0.0.255" }, "hosts 192.168.1.1 and 10.0.0.255".ExtractIpAddresses());
        }
    }
}
