using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;

namespace RestClients.CommonWell
{
    public class CorePointRestMessage
    {
        /// <summary>
        /// Builds a contents element holding the endpoint, then every header and query value, then
        /// the body. A key with several values gives one element per value, so a header "a" with
        /// values "x" and "y" yields two header elements.
        /// </summary>
        public static XElement CreateContentsMessage(string endpoint, NameValueCollection headers = null, NameValueCollection queryStrings = null, string body = "")
        {
            XElement doc = XElement.Parse("<contents/>");
            doc.Add(new XElement("endpoint", endpoint));
            if (headers != null)
            {
                var x = headers.AllKeys.SelectMany(headers.GetValues, (k, v) => new { key = k, value = v });
                foreach (var i in x)
                {
                    doc.Add(new XElement("header", new XElement("key", i.key), new XElement("value", i.value)));
                }
            }
            if (queryStrings != null)
            {
                var y = queryStrings.AllKeys.SelectMany(queryStrings.GetValues, (k, v) => new { key = k, value = v });
                foreach (var l in y)
                {
                    doc.Add(new XElement("queryString", new XElement("key", l.key), new XElement("value", l.value)));
                }
            }
            // A null or empty body adds no body element at all, rather than an empty one.
            if (!string.IsNullOrEmpty(body))
            {
                doc.Add(new XElement("body", Base64Tools.Base64Encode(body)));
            }

            return doc;

        }
    }
}
