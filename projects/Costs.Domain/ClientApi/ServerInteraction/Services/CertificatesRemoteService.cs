/*
 * Fetches the list of signing certificates from the server. A 404 response and a failure to
 * connect both give an empty list, so callers can go on without certificates. Any other error
 * status is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Costs.Infrastructure.ИнтеграцияООС.Upload;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class CertificatesRemoteService : ICertificatesService
    {
        private readonly HttpClient client;

        public CertificatesRemoteService(HttpClient client)
        {
            this.client = client;
        }

        public IEnumerable<CertificateReference> GetAll()
        {
            try
            {
                // Blocking on Result wraps a connection failure in an AggregateException, which
                // the catch below turns into an empty list.
                var response = client.GetAsync("api/certificates/all").Result;
                if (response.IsSuccessStatusCode)
                    return response.GetContent<IList<CertificateReference>>();

                // A 404 means the server has no certificates to offer, which is not treated as an
                // error.
                if (response.StatusCode == HttpStatusCode.NotFound)
                    return Enumerable.Empty<CertificateReference>();

                // Only AggregateException is caught below, so this exception reaches the caller
                // unless it happens to be an AggregateException itself.
                throw HttpResponseMessageExtension.CreateException(response);
            }
            catch (AggregateException)
            {
                // не удалось подключиться к удаленному серверу, возможно, работа выполняется в автономном режиме.
                return Enumerable.Empty<CertificateReference>();
            }
        }
    }
}
