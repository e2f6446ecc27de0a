/*
 * Builds a multipart/form-data body step by step in a memory stream. The constructor writes the
 * first boundary, and each AddValue or AddXml call appends one part followed by another boundary.
 * ToByteArray then appends the closing dashes to a copy of the stream. Text is encoded with the
 * given Encoding, but XML is written by XmlDocument.Save using the encoding from its own
 * declaration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;


namespace Costs.ClientApi.PostClient
{
    public class MultiPartPostParameters : IPostParameters
    {
        private readonly string boundary;

        private MemoryStream memoryStream = new MemoryStream();

        public Encoding Encoding { get; private set; }

        public string ContentType
        {
            get { return String.Format("multipart/form-data; boundary={0}", boundary); }
        }

        public MultiPartPostParameters(string boundary, Encoding encoding)
        {
            Encoding = encoding;
            this.boundary = boundary;

            WriteBoundary();
        }

        /// <summary>
        /// Uses a GUID in "N" format, which is 32 hex digits, as the boundary.
        /// </summary>
        public MultiPartPostParameters(Encoding encoding) : this(GenerateBoundary(), encoding)
        {
        }

        private static string GenerateBoundary()
        {
            return Guid.NewGuid().ToString("N");
        }

        private void WriteBoundary()
        {
            WriteString("--{0}", boundary);
        }

        private void WriteString(string format, params object[] args)
        {
            var bytes = Encoding.GetBytes(String.Format(format, args));
            memoryStream.Write(bytes, 0, bytes.Length);
        }

        public void AddValue(string name, string value)
        {
            WriteString("\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n", name, value);
            WriteBoundary();
        }

        /// <summary>
        /// Adds the final "--\r\n" only to a copy, so more parts can still be added and the method
        /// can be called again. For example, after one AddValue with boundary B the result is --B,
        /// the part, then --B--.
        /// </summary>
        public byte[] ToByteArray()
        {
            memoryStream.Seek(0, SeekOrigin.Begin);
            var bytes = memoryStream.ToArray().ToList();
            memoryStream.Seek(0, SeekOrigin.End);
            bytes.AddRange(Encoding.GetBytes("--\r\n"));

            return bytes.ToArray();
        }

        /// <summary>
        /// Writes the XML straight into the stream between the headers and the trailing CRLF plus
        /// boundary, so the part body is exactly what Save produced.
        /// </summary>
        public void AddXml(string name, string filename, XmlDocument xml)
        {
            WriteString("\r\nContent-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n", name, filename);
            WriteString("Content-Type: text/xml\r\n\r\n");
            xml.Save(memoryStream);

            WriteString("\r\n");
            WriteBoundary();
        }
    }
}
