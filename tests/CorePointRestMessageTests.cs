/*
 * Checks the XML that CreateContentsMessage builds: the endpoint, one element per header and query
 * pair, and a base64 body.
 */
using RestClients.CommonWell;
using System.Collections.Specialized;
using System.Linq;
using Xunit;

namespace RestClients.Tests
{
    public class CorePointRestMessageTests
    {
        [Fact]
        public void CreateContentsMessage_HoldsEndpointHeadersQueryAndBody()
        {
            // The two values under key a must come out as two header elements, in the order they
            // were added.
            var headers = new NameValueCollection { { "Accept", "application/json" }, { "a", "x" }, { "a", "y" } };
            var query = new NameValueCollection { { "family", "Doe" } };
            var doc = CorePointRestMessage.CreateContentsMessage("patients", headers, query, "{\"é\":1}");

            Assert.Equal("patients", (string)doc.Element("endpoint"));
            Assert.Equal(new[] { "Accept=application/json", "a=x", "a=y" },
                doc.Elements("header").Select(h => (string)h.Element("key") + "=" + (string)h.Element("value")));
            var q = doc.Elements("queryString").Single();
            Assert.Equal("family", (string)q.Element("key"));
            Assert.Equal("Doe", (string)q.Element("value"));
            // The body element holds the text base64-encoded, so decoding it gives back the
            // non-ASCII JSON.
            Assert.Equal("{\"é\":1}", ((string)doc.Element("body")).Base64Decode());
        }

        [Fact]
        public void CreateContentsMessage_EmptyBody_GivesNoBodyElement()
        {
            // Called with the endpoint alone, the message carries no body element at all.
            Assert.Null(CorePointRestMessage.CreateContentsMessage("patients").Element("body"));
        }
    }
}
