/*
 * Wraps another HTTP content and compresses its body with gzip or deflate while it is written out.
 * The encoding name is lower-cased, so "GZIP" also compresses, and any other value, including
 * null, passes the body through unchanged.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Costs.ClientApi.Kontur
{
    /// <summary>
    /// Response content compressed with the encoding the client accepts (gzip or deflate); any
    /// other encoding leaves the content as it is.
    /// </summary>
    public class CompressedContent : HttpContent
    {
        private readonly HttpContent originalContent;
        private readonly string encodingType;

        public CompressedContent(HttpContent content, string encodingType)
        {
            originalContent = content ?? throw new ArgumentNullException(nameof(content));
            this.encodingType = (encodingType ?? string.Empty).ToLowerInvariant();

            // Every header of the wrapped content is copied, so its content type and similar
            // headers survive the wrapping.
            foreach (var header in originalContent.Headers)
            {
                Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            if (IsCompressing)
            {
                // The compressed size is unknown until the body is written, so the original length
                // is cleared.
                Headers.ContentLength = null;
                Headers.ContentEncoding.Add(this.encodingType);
            }
        }

        private bool IsCompressing => encodingType == "gzip" || encodingType == "deflate";

        protected override bool TryComputeLength(out long length)
        {
            length = -1;
            return false;
        }

        protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
        {
            if (!IsCompressing)
            {
                await originalContent.CopyToAsync(stream);
                return;
            }

            // leaveOpen is true, so disposing the compressor writes its trailer but keeps the
            // outgoing stream open.
            using (Stream compressed = encodingType == "gzip"
                       ? (Stream)new GZipStream(stream, CompressionMode.Compress, true)
                       : new DeflateStream(stream, CompressionMode.Compress, true))
            {
                await originalContent.CopyToAsync(compressed);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The wrapper owns the wrapped content and disposes it along with itself.
                originalContent.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
