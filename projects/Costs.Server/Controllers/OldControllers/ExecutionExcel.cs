/*
 * Accepts a multipart upload of a scanned document and buffers its parts to temporary files. It
 * passes the bytes of the part named "file", with its original file name, to the scan recognition
 * service and returns the recognised execution records. The temporary files are removed whatever
 * the outcome. A helper wraps an open stream as a downloadable octet-stream attachment response.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;

namespace Costs.Server.Controllers.OldControllers
{
    public class ScanRecognition4ExecutionController : CostsControllerBase
    {
        readonly Costs.ClientApi.ExternalServices.Services.IScanRecognitionExternalService _scanRecognitionService;


        public ScanRecognition4ExecutionController(Costs.ClientApi.ExternalServices.Services.IScanRecognitionExternalService scanRecognitionService
            )
        {

            _scanRecognitionService = scanRecognitionService;

        }


        [System.Web.Http.ActionName("ExecutionList")]
        [System.Web.Http.HttpPost]
        public IList<Costs.ClientApi.Interfaces.ИсполнениеScanRecognitionResult> ExecutionList()
        {
            // Bodies that are not multipart are rejected with 415 before anything is written to
            // disk.
            if (!Request.Content.IsMimeMultipartContent())
            {
                throw new HttpResponseException(HttpStatusCode.UnsupportedMediaType);
            }

            // Each uploaded file part is buffered to its own file in the system temp folder.
            var provider = new MultipartFormDataStreamProvider(Path.GetTempPath());

            provider = Request.Content
                .ReadAsMultipartAsync(provider)
                .Result;

            try
            {
            var file = provider.FileData.FirstOrDefault(x => x.Headers?.ContentDisposition?.Name == "file");

            if (file == null)
            {
                throw new HttpResponseException(HttpStatusCode.BadRequest);
            }

            var result = _scanRecognitionService.РаспознатьИсполнения(File.ReadAllBytes(file.LocalFileName), file.Headers.ContentDisposition.FileName);
            return result;
            }
            finally
            {
                // Deletes every buffered part, not just the one named "file", so a missing file
                // part or a service failure leaves no temp files behind.
                foreach (var part in provider.FileData)
                {
                    File.Delete(part.LocalFileName);
                }
            }


        }

    }
}

namespace Costs.Server.Controllers.Helpers
{
    static class  StreamHelper
    {
        public static HttpResponseMessage ReturnStream(Stream fileStream)
        {
            // The copy runs while the response body is being written; closing the source and
            // output streams there ends the download and releases the file.
            var transportStream = new PushStreamContent((stream, content, context) =>
            {
                fileStream.CopyTo(stream);
                fileStream.Close();
                stream.Close();

            }, new MediaTypeHeaderValue("application/octet-stream"));
            transportStream.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment");
            return new HttpResponseMessage(HttpStatusCode.OK) { Content = transportStream };
        }
    }


}
