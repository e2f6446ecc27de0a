/*
 * Uploads a scanned document to a recognition service and returns the execution records it
 * recognized. Any unsuccessful response is thrown as the exception built from it.
 */
using Costs.ClientApi.Interfaces;
using Costs.NetUtils;
using Costs.Server;
using Costs.Server.Core;
using System.Collections.Generic;
using System.Net.Http;

namespace Costs.ClientApi.ExternalServices.Services
{
    public class ScanRecognitionExternalService : IScanRecognitionExternalService
    {
        HttpClient _client;

        public ScanRecognitionExternalService(ICostsServerOptions serverOptions, IHttpClientFactory httpClientFactory)
        {
            _client = httpClientFactory.CreateHttpClient(serverOptions.ScanRecognitionServiceUrl);
        }

        public IList<ИсполнениеScanRecognitionResult> РаспознатьИсполнения(byte[] content, string fileName)
        {
            var form = new MultipartFormDataContent();

            // The whole byte array is sent as one multipart form part named "file", carrying the
            // caller's file name.
            form.Add(new ByteArrayContent(content, 0, content.Length), "file", fileName);

            // .Result blocks the calling thread until the upload completes.
            var response = _client.PostAsync($"/api/execution", form).Result;

            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }
            return response.GetContent< List<ИсполнениеScanRecognitionResult>>();
        }
    }
}
