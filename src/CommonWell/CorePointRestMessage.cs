/*
 * Describes a REST call as an XML contents element: an endpoint element, one header or queryString
 * element per value with key and value children, and an optional body passed through
 * Base64Tools.Base64Encode. The element is only built and returned; nothing is sent from here.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;

namespace RestClients.CommonWell
{
    public class CorePointRestMessage
    {
        public static XElement CreateContentsMessage(string endpoint, NameValueCollection headers = null, NameValueCollection queryStrings = null, string body = "")
        {
            XElement doc = XElement.Parse("<contents/>");
            doc.Add(new XElement("endpoint", endpoint));
            if (headers != null)
            {
                // SelectMany flattens keys that have several values, so a key with values a and b
                // produces two header elements with the same key.
                var headerValues = headers.AllKeys.SelectMany(headers.GetValues, (k, v) => new { key = k, value = v });
                foreach (var header in headerValues)
                {
                    doc.Add(new XElement("header", new XElement("key", header.key), new XElement("value", header.value)));
                }
            }
            if (queryStrings != null)
            {
                var queryValues = queryStrings.AllKeys.SelectMany(queryStrings.GetValues, (k, v) => new { key = k, value = v });
                foreach (var query in queryValues)
                {
                    doc.Add(new XElement("queryString", new XElement("key", query.key), new XElement("value", query.value)));
                }
            }
            // A null or empty body adds no body element at all.
            if (!string.IsNullOrEmpty(body))
            {
                doc.Add(new XElement("body", Base64Tools.Base64Encode(body)));
            }

            return doc;

        }
    }
}
