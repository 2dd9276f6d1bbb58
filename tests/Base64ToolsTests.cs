/*
 * Checks that the string Base64 extension methods round-trip non-ASCII text and that decoding text
 * that is not base64 throws FormatException.
 */
using System;
using Xunit;

namespace RestClients.Tests
{
    public class Base64ToolsTests
    {
        [Fact]
        public void Base64_RoundTripsNonAsciiText()
        {
            Assert.Equal("Zoë – 患者", "Zoë – 患者".Base64Encode().Base64Decode());
        }

        [Fact]
        public void Base64Decode_OfNonBase64Text_Throws()
        {
            Assert.Throws<FormatException>(() => "not base64!".Base64Decode());
        }
    }
}
