/*
 * Posts a contract-generation request to the configured document service and returns the file it
 * produces, with its bytes, media type and file name. The constructor builds the client from the
 * service URL and adds the API key header, so every call sends it. Any non-success status is
 * turned into an exception instead of a result.
 */
using Costs.ClientApi.Interfaces.PaperDocsGenerator;
using Costs.NetUtils;
using System;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Costs.Server.ExternalServices
{
    public sealed class PaperDocsGeneratorExternalService : IPaperDocsGeneratorExternalService
    {
        private readonly System.Net.Http.HttpClient _client;
        private const string BaseUrl = "api/create-contract";
        public PaperDocsGeneratorExternalService(
            ICostsServerOptions serverOptions,
            Server.Core.IHttpClientFactory httpClientFactory)
        {
            _client = httpClientFactory.CreateHttpClient(serverOptions.PaperDocsGeneratorServiceUrl);
            _client.DefaultRequestHeaders.Add(
                "X-API-Key",
                Server.Core.Properties.Resources.PaperDocsGeneratorXApiKey);
        }

        public async Task<PaperDocsGeneratorResponse> GenerateAsync(PaperDocsGeneratorRequest request)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));

            // The response is disposed when the block ends, so its content is read into a byte
            // array before that.
            using (var response = await _client.PostAsync(BaseUrl, request).ConfigureAwait(false)) {
                if (!response.IsSuccessStatusCode)
                    throw response.CreateException();

                var content = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                // This is null when the service sends no Content-Type header.
                var contentType = response.Content.Headers.ContentType?.MediaType;
                var fileName = GetFileName(response.Content.Headers.ContentDisposition);

                return new PaperDocsGeneratorResponse {
                    Content = content, 
                    ContentType = contentType, 
                    FileName = fileName
                };
            }
        }

        private static string GetFileName(ContentDispositionHeaderValue contentDisposition)
        {
            // The extended FileNameStar form is preferred over the plain FileName. Both are null
            // when there is no Content-Disposition header.
            var fileName = contentDisposition?.FileNameStar ?? contentDisposition?.FileName;
            // A missing, empty or whitespace-only name falls back to a fixed default.
            if (string.IsNullOrWhiteSpace(fileName))
                return "contract.docx";

            // Header values may keep their quotes. For example, "\"act.docx\"" becomes act.docx.
            return fileName.Trim('"');
        }
    }
}
