/*
 * Fetches an XML document over HTTP and parses it into an XDocument. A response that is not
 * successful is turned into an exception and thrown. The params overload only formats the URL and
 * passes it to the first method.
 */
using System.Net.Http;
using System.Web; 
using System.Xml;
using System.Xml.Linq;
using Costs.ClientApi.Interfaces;
using Costs.NetUtils;

namespace Costs.ClientApi.ExternalServices
{
    public static class ExternalServicesUtils
    {
        public static XDocument GetXml(HttpClient client, string url)
        {
            HttpResponseMessage resp = client.GetResponse(url);

            if (resp.IsSuccessStatusCode)
            {
                // The body stream is read through .Result, so the calling thread blocks until the
                // content is available.
                using (XmlTextReader reader = new XmlTextReader(resp.Content.ReadAsStreamAsync().Result))
                {
                    reader.Normalization = false;
                    // With a null resolver the reader does not resolve external resources that the
                    // document refers to.
                    reader.XmlResolver = null;
                    return XDocument.Load(reader);
                }
            }
            else
            {
                throw resp.CreateException();
            }
        }

        public static XDocument GetXml(HttpClient client, string urlFormat, params object[] args)
        {
            return GetXml(client, string.Format(urlFormat, args));
        }
    }
}
