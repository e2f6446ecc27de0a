/*
 * Queries the server's purchase-plan search API under api/purchaseplansearch. Search and
 * ByPlanNumber validate their arguments, build a query URL and share GetInternal. GetInternal
 * reads the body as a string and parses it as XML, returning null for a null body, throwing
 * NotFoundException on 404 and throwing a wrapped server exception otherwise. GetПланЗакупокList
 * instead deserialises a list of plan infos directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Xml;
using System.Xml.Linq;
using Costs.ClientApi.Exceptions;
using Costs.ClientApi.Interfaces;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class ЗагрузкаПланаЗакупокRemoteService : IЗагрузкаПланаЗакупокService
    {
        const string urlPathPart = "api/purchaseplansearch";

        private readonly HttpClient _client;

        public ЗагрузкаПланаЗакупокRemoteService(HttpClient client)
        {
            _client = client;
        }

        public XDocument? Search(string regNumber, int year)
        {
            if (string.IsNullOrEmpty(regNumber))
            {
                throw new ArgumentNullException(nameof(regNumber));
            }

            // Years outside 1900–9999 are rejected before any request is sent.
            if (year < 1900 || year > 9999)
            {
                throw new ArgumentOutOfRangeException(nameof(year));
            }

            string url = $"{urlPathPart}/ByRegNumberAndYear?{nameof(regNumber)}={regNumber}&{nameof(year)}={year}";

            return GetInternal(url);
        }

        public XDocument? ByPlanNumber(string regNumber)
        {
            if (string.IsNullOrEmpty(regNumber))
            {
                throw new ArgumentNullException(nameof(regNumber));
            }

            // nameof yields the literal ByPlanNumber, so the path is
            // api/purchaseplansearch/ByPlanNumber?regNumber=<value>.
            string url = $"{urlPathPart}/{nameof(ByPlanNumber)}?{nameof(regNumber)}={regNumber}";

            return GetInternal(url);
        }

        public IEnumerable<ПланЗакупокInfo> GetПланЗакупокList(string regNumber)
        {
            if (string.IsNullOrEmpty(regNumber))
            {
                throw new ArgumentNullException(nameof(regNumber));
            }

            string url = $"{urlPathPart}/ListByRegNumber?{nameof(regNumber)}={regNumber}";
            var response = _client.GetResponse(url);

            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<IEnumerable<ПланЗакупокInfo>>();
        }

        private XDocument? GetInternal(string url)
        {
            XDocument? result;
            var response = _client.GetResponse(url);
            if (response.IsSuccessStatusCode)
            {
                var content = response.GetContent<string?>();
                if (content is null)
                    return null;

                using (var reader = new XmlTextReader(new StringReader(content)))
                {
                    // Turning Normalization off skips attribute-value normalization and the check
                    // for characters outside the XML range, so such content loads as sent.
                    reader.Normalization = false;
                    // With no resolver, external DTDs and entities referenced by the document are
                    // not fetched.
                    reader.XmlResolver = null;
                    result = XDocument.Load(reader);
                }
            }
            else
            {
                // A 404 maps to NotFoundException, which is distinct from the wrapped
                // ServerInteractionException used for every other failing status.
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NotFoundException();
                }

                throw new ServerInteractionException(response.CreateException());
            }

            return result;
        }
    }
}
