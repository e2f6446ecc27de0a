/*
 * Carries a generated document back to the caller as raw bytes, with its MIME type and file name.
 */
namespace Costs.ClientApi.Interfaces.PaperDocsGenerator
{
    using System;

    public sealed class PaperDocsGeneratorResponse
    {
        public byte[] Content { get; set; }

        public string ContentType { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Matches ContentType against the Word document MIME type without regard to case; a null
        /// ContentType yields false.
        /// </summary>
        public bool IsDocx =>
            string.Equals(
                this.ContentType,
                "application/vnd.openxmlformats-officedocument.wordprocessingml.document",
                StringComparison.OrdinalIgnoreCase);
    }
}
