/*
 * Checks that WebTokenMaker builds a JWT signed with RS256 whose payload carries the subject,
 * role, organization, purpose-of-use, issuer and audience claims, with exp one hour after nbf. The
 * signature is verified with the public key of the test certificate file. A second test shows that
 * building a token with no certificate loaded, or after loading one for an unknown name, throws
 * DeveloperException.
 */
using cyviRix.Framework.Context;
using cyviRix.Framework.Exceptions;
using Newtonsoft.Json.Linq;
using RestClients.CommonWell;
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Xunit;

namespace RestClients.Tests
{
    /// <summary>
    /// Needs the CommonWell-test certificate (tests/CommonWell-test.pfx) in the user's store, as
    /// the README's setup and .ci/run add it.
    /// </summary>
    public class WebTokenMakerTests
    {
        private static WebTokenMaker NewMaker()
        {
            return new WebTokenMaker("1234567890", "Test Practice", "1.2.3.4", "TREATMENT", new PRMServerContext());
        }

        /// <summary>
        /// JWT parts are base64url without padding, so - and _ are swapped back to + and / and the
        /// string is padded to a multiple of four. For example, length 10 gets (4 - 2) % 4 = 2 '='
        /// signs, and length 8 gets none.
        /// </summary>
        private static byte[] FromBase64Url(string part)
        {
            var s = part.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
        }

        [Fact]
        public void BuildJwtToken_GivesSignedTokenWithClaims()
        {
            var maker = NewMaker();
            maker.LoadCertificate("test");
            var parts = maker.BuildJwtToken().Split('.');

            Assert.Equal(3, parts.Length);
            var header = JObject.Parse(Encoding.UTF8.GetString(FromBase64Url(parts[0])));
            Assert.Equal("RS256", (string)header["alg"]);
            var payload = JObject.Parse(Encoding.UTF8.GetString(FromBase64Url(parts[1])));
            Assert.Equal("1234567890", (string)payload["urn:oasis:names:tc:xspa:1.0:subject:subject-id"]);
            Assert.Equal("112247003", (string)payload["urn:oasis:names:tc:xacml:2.0:subject:role"]);
            Assert.Equal("Test Practice", (string)payload["urn:oasis:names:tc:xspa:1.0:subject:organization"]);
            Assert.Equal("urn:oid:1.2.3.4", (string)payload["urn:oasis:names:tc:xspa:1.0:subject:organization-id"]);
            Assert.Equal("TREATMENT", (string)payload["urn:oasis:names:tc:xspa:1.0:subject:purposeofuse"]);
            Assert.Equal("self", (string)payload["iss"]);
            Assert.Equal("urn:commonwellalliance.org", (string)payload["aud"]);
            // The gap between exp and nbf is the token's one-hour lifetime in seconds.
            Assert.Equal(3600, (long)payload["exp"] - (long)payload["nbf"]);

            var certificate = new X509Certificate2("CommonWell-test.pfx", "test");
            using (var rsa = certificate.GetRSAPublicKey())
            {
                // Under RS256 the signature is PKCS#1 v1.5 over a SHA-256 hash of the ASCII text
                // header.payload, so this check fails if any claim or header byte differs from
                // what was signed.
                Assert.True(rsa.VerifyData(Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]), FromBase64Url(parts[2]),
                    HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            }
        }

        [Fact]
        public void BuildJwtToken_WithoutCertificate_Throws()
        {
            Assert.Throws<DeveloperException>(() => NewMaker().BuildJwtToken());

            var maker = NewMaker();
            // LoadCertificate itself does not throw for an unknown name. The failure surfaces only
            // when BuildJwtToken runs.
            maker.LoadCertificate("no-such-environment");
            Assert.Throws<DeveloperException>(() => maker.BuildJwtToken());
        }
    }
}
