/*
 * Sends one multipart POST for an upload task and turns the server reply into an
 * EisUploadResponse. Upload chooses the certificate, URI and form fields from the request's law
 * and phase, and posts them through PostSender. It then decodes the reply as UTF-8 and parses it
 * as XML. Failures during sending are caught, logged and mapped to an error code and message
 * through GetErrorCode and PrintWebError. The only instance state is the readonly log and shared
 * encoding.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;
using Costs.Domain.ИнтеграцияООС;
using Costs.ClientApi;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Eis.Upload
{
	public class EisUploadService : IEisUploadService
	{
		private readonly ILog _log;
		/// <summary>
		/// Used both to build the form and to decode the reply; false means no byte-order mark is
		/// emitted when encoding.
		/// </summary>
		private static readonly UTF8Encoding _encoding = new UTF8Encoding(false);

		public EisUploadService(ILog log)
		{
			_log = log;
		}

		public EisUploadResponse Upload(EisUploadRequest request)
		{
			// A poll needs the reference id from an earlier upload, so it is rejected before any
			// network work; an upload may have no RefId.
			if (request.Phase == EisUploadPhase.PollResultRequest && string.IsNullOrWhiteSpace(request.RefId))
				throw new InvalidOperationException("no refid");

			// Only ФЗ_223 selects Certificate223; every other law value uses Certificate44.
			var cert = request.Закон == Закон.ФЗ_223 ? request.UploadClientSettings.Certificate223 : request.UploadClientSettings.Certificate44;

			var postSender = new ClientApi.PostClient.PostSender(_log, request.UploadClientSettings.Proxy, cert);

			ClientApi.PostClient.MultiPartPostParameters postParameters = CreatePostParameters(request.UploadClientSettings,
				request.RefId, request.Xml,
				request.Закон, request.Phase);
			var uri = GetUri(request.Закон, request.Phase, request.UploadClientSettings);

			byte[] response;

			try
			{
				response = postSender.Send(uri, postParameters);
				_log.Debug("server answer is {0} bytes", response?.Length);
			}
			catch (Exception error)
			{
				_log.Error("EisUploadService: upload to {0} error {1}", uri, error);

				// A send failure yields a response with no Xml: a WebException keeps a
				// status-based code and HTTP details, anything else is Unknown with the full
				// exception text.
				var result = new EisUploadResponse();
				var wex = error as WebException;
				if (wex != null)
				{
					result.Error = GetErrorCode(wex);
					result.ErrorMessage = PrintWebError(wex);
				}
				else
				{
					result.Error = UploadTaskLastError.Unknown;
					result.ErrorMessage = error.ToString();
				}
				return result;
			}

			var loadResult = new EisUploadResponse();

			string responseString = _encoding.GetString(response);
			if (string.IsNullOrEmpty(responseString))
			{
				loadResult.Error = UploadTaskLastError.Unknown;
				loadResult.ErrorMessage = @"Пустой ответ сервера";
				return loadResult;
			}

			try
			{
				// On success Error is left unset and Xml holds the reply; on a parse failure Xml
				// stays null, the code is BadXml and the raw text is logged at debug level.
				loadResult.Xml = XDocument.Parse(responseString);
			}
			catch (Exception error)
			{
				_log.Error("EisUploadService: response xml parsing error {0}", error);
				_log.Debug("xml:{0}", responseString);
				loadResult.Error = UploadTaskLastError.BadXml;
				loadResult.ErrorMessage = "Неверный XML в ответе сервера";
			}

			return loadResult;
		}

		/// <summary>
		/// Puts the transport status and message first, then, when an HTTP response came with the
		/// failure, its status code, description and body.
		/// </summary>
		private String PrintWebError(WebException wex)
		{
			var sb = new StringBuilder();
			sb.AppendFormat("ResponseStatus: {0} ({1}). ", wex.Status, wex.Message);

			if (wex.Response is HttpWebResponse)
			{
				var response = (HttpWebResponse)wex.Response;
				sb.AppendFormatIf((int)response.StatusCode > 0, "StatusCode: {0} ({1}). ", response.StatusCode,
					response.StatusDescription);

				var responseBody = TryGetResponseBody(response);

				if (!responseBody.IsNullOrEmpty())
				{
					sb.AppendFormat("Response body:\n{0}", responseBody);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// A read failure returns a message holding the exception instead of throwing, so building
		/// the error text does not fail here.
		/// </summary>
		private string TryGetResponseBody(HttpWebResponse response)
		{
			try
			{
				var content = response.GetResponseStream();
				if (content != null)
				{
					var reader = new StreamReader(content);
					return reader.ReadToEnd();
				}

				return string.Empty;
			}
			catch (Exception ex)
			{

				return string.Format("Не удалось прочитать ответ. {0}", ex);
			}

		}

		/// <summary>
		/// Polling always targets ProtocolUri whatever the law; uploads go to UploadUri223 for
		/// ФЗ_223 and to UploadUri for any other law.
		/// </summary>
		private Uri GetUri(Закон закон, EisUploadPhase phase, UploadClientSettings uploadClientSettings)
		{
			if (phase == EisUploadPhase.PollResultRequest)
			{
				return uploadClientSettings.ProtocolUri;
			}

			if (закон == Закон.ФЗ_223)
			{
				return uploadClientSettings.UploadUri223;
			}

			return uploadClientSettings.UploadUri;
		}

		/// <summary>
		/// Credentials come from the set that matches the law; an upload then adds the XML as a
		/// file part named document, and a poll adds only refId.
		/// </summary>
		private ClientApi.PostClient.MultiPartPostParameters CreatePostParameters(UploadClientSettings settings, string refId, System.Xml.XmlDocument xml,
			Закон закон, EisUploadPhase phase)
		{
			var postParameters = new ClientApi.PostClient.MultiPartPostParameters(_encoding);
			if (закон != Закон.ФЗ_223)
			{
				postParameters.AddValue("login", settings.Login44);
				// A missing password is posted as an empty field rather than as null.
				postParameters.AddValue("password", settings.Password44 ?? string.Empty);
				postParameters.AddValue("clientType", settings.ClientType);
			}
			else
			{
				postParameters.AddValue("login", settings.Login223);
				postParameters.AddValue("password", settings.Password223 ?? string.Empty);
				postParameters.AddValue("clientType", settings.ClientType);
			}

			if (phase == EisUploadPhase.Upload)
			{
				postParameters.AddXml("document", "document.xml", xml);
			}
			else
			{
				postParameters.AddValue("refId", refId);
			}

			return postParameters;
		}

		/// <summary>
		/// Network, DNS, proxy and timeout statuses become ConnectionError; the listed TLS, cache
		/// and other statuses become Unknown.
		/// </summary>
		private UploadTaskLastError GetErrorCode(WebException wex)
		{
			switch (wex.Status)
			{
				case WebExceptionStatus.NameResolutionFailure:
				case WebExceptionStatus.ConnectFailure:
				case WebExceptionStatus.ReceiveFailure:
				case WebExceptionStatus.SendFailure:
				case WebExceptionStatus.PipelineFailure:
				case WebExceptionStatus.ConnectionClosed:
				case WebExceptionStatus.Timeout:
				case WebExceptionStatus.ProxyNameResolutionFailure:
				case WebExceptionStatus.RequestProhibitedByProxy:
					return UploadTaskLastError.ConnectionError;
				case WebExceptionStatus.RequestCanceled:
				case WebExceptionStatus.TrustFailure:
				case WebExceptionStatus.SecureChannelFailure:
				case WebExceptionStatus.ServerProtocolViolation:
				case WebExceptionStatus.KeepAliveFailure:
				case WebExceptionStatus.Pending:
				case WebExceptionStatus.UnknownError:
				case WebExceptionStatus.MessageLengthLimitExceeded:
				case WebExceptionStatus.CacheEntryNotFound:
				case WebExceptionStatus.RequestProhibitedByCachePolicy:
					return UploadTaskLastError.Unknown;
				case WebExceptionStatus.ProtocolError:
					// For HTTP errors, 400 to 417 map to Unknown and 500 to 505 to
					// EisInternalError, so 503 gives EisInternalError; a code outside both ranges,
					// such as a 3xx, breaks out and returns Unknown.
					var statusCode = ((HttpWebResponse)wex.Response).StatusCode;
					if (statusCode >= HttpStatusCode.BadRequest && statusCode <= HttpStatusCode.ExpectationFailed)
						return UploadTaskLastError.Unknown;
					if (statusCode >= HttpStatusCode.InternalServerError && statusCode <= HttpStatusCode.HttpVersionNotSupported)
						return UploadTaskLastError.EisInternalError;
					break;
			}

			return UploadTaskLastError.Unknown;
		}
	}
}
