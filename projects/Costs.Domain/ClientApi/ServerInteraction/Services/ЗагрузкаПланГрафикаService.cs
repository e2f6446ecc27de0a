/*
 * Fetches plan-schedule XML documents from the server API through a shared HttpClient, either by
 * registration number and year or by plan number. Both public lookups check their arguments, build
 * a relative URL under one path prefix and pass it to GetInternal. GetInternal sends the GET,
 * parses a successful body into an XDocument and turns failure statuses into exceptions.
 * GetПланГрафикList sends no request and returns an empty sequence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Linq;
using Costs.ClientApi.Exceptions;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services {
  public class ЗагрузкаПланГрафикаService : IЗагрузкаПланГрафикаService {
    private const string urlPathPart = "api/plangraphsearch/";
    private readonly System.Net.Http.HttpClient _client;

    public ЗагрузкаПланГрафикаService(System.Net.Http.HttpClient client) {
      _client = client;
    }

    public XDocument Search(string regNumber, int year) {
      if (string.IsNullOrEmpty(regNumber)) {
        throw new ArgumentNullException(nameof(regNumber));
      }
      // Accepts years from 1900 to 9999 inclusive: 2024 passes, while 1899 and 10000 throw.
      if (year < 1900 || year > 9999) {
        throw new ArgumentOutOfRangeException(nameof(year));
      }
      // For regNumber "A1" and year 2024 this gives "api/plangraphsearch/byregnumandyear/A1/2024".
      var url = $"{urlPathPart}byregnumandyear/{regNumber}/{year}";
      return GetInternal(url);
    }

    public XDocument ByPlanNumber(string regNumber) {
      if (string.IsNullOrEmpty(regNumber)) {
        throw new ArgumentNullException(nameof(regNumber));
      }
      var url = $"{urlPathPart}ByPlanNumber/{regNumber}";
      return GetInternal(url);
    }

    public IEnumerable<ПланГрафикInfo> GetПланГрафикList(string regNumber) {
      return Enumerable.Empty<ПланГрафикInfo>();
    }

    private XDocument GetInternal(string url) {
      var response = _client.GetResponse(url);
      XDocument result;
      if (response.IsSuccessStatusCode) {
        var stringResult = response.GetContent<string>();
        // A null body returns null instead of an empty document, so callers must check for null.
        if (stringResult == null) {
          return null;
        }
        using (var textReader = new StringReader(stringResult))
        using (var reader = new XmlTextReader(textReader) { Normalization = false, XmlResolver = null }) {
          result = XDocument.Load(reader);
        }
      }
      else {
        // A 404 becomes NotFoundException, so callers can tell a missing plan from other server
        // errors. Any other failure status is wrapped in ServerInteractionException.
        if (response.StatusCode == HttpStatusCode.NotFound) {
          throw new NotFoundException();
        }
        throw new ServerInteractionException(response.CreateException());
      }
      return result;
    }
  }
}
