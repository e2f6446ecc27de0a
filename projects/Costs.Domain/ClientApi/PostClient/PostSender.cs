/*
 * Sends a prepared POST body through HttpWebRequest, optionally through a proxy and with a client
 * certificate, and returns the whole response body as bytes. Send serializes the parameters once,
 * sets the length and content type from them, writes the body, and then reads the response with
 * ReadAnswer.
 */
using System;
using System.Net;
using System.Net.Cache;
using System.Security.Cryptography.X509Certificates;
using Mirivex.Clr;

namespace Costs.ClientApi.PostClient
{
    public class PostSender : IPostSender
    {
        private readonly ILog _log;
        private readonly IWebProxy _proxy;

        private X509Certificate _certificate;

        /// <summary>
        /// This constructor sets no proxy and no certificate, so requests use the defaults; a
        /// certificate can still be assigned later through the internal setter.
        /// </summary>
        public PostSender()
        {
            _log = new DummyLogger();
        }

        public PostSender(ILog log, IWebProxy proxy, X509Certificate certificate)
        {
            _log = log;
            _proxy = proxy;
            _certificate = certificate;
        }

        public X509Certificate Certificate
        {
            get { return _certificate; }
            internal set { _certificate = value; }
        }

        public byte[] Send(Uri requestUri, IPostParameters parameters)
        {
            var request = (HttpWebRequest)WebRequest.Create(requestUri);

            if (_proxy != null) request.Proxy = _proxy;
            if (_certificate != null) request.ClientCertificates.Add(_certificate);

            var data = parameters.ToByteArray();

            request.Method = "POST";
            request.ContentType = parameters.ContentType;
            // NoCacheNoStore keeps each POST from being answered from the cache or stored in it.
            request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
            request.ContentLength = data.Length;

            WebResponse response;

            using (var dataStream = request.GetRequestStream())
            {
                dataStream.Write(data, 0, data.Length);
            }

            // GetResponse throws a WebException for error status codes, so such failures reach the
            // caller as exceptions rather than as returned bytes.
            response = request.GetResponse();

            return ReadAnswer(response);
        }

        private byte[] ReadAnswer(WebResponse responce)
        {
            var dataStream = new System.IO.MemoryStream();

            using (var responseStream = responce.GetResponseStream())
            {
                // Copies the response in 512-byte chunks until Read returns 0, so a response of
                // any length is read whole.
                var buffer = new byte[512];
                var bytes = 0;

                while ((bytes = responseStream.Read(buffer, 0, buffer.Length)) > 0) dataStream.Write(buffer, 0, bytes);
            }

            return dataStream.ToArray();
        }
    }
}
