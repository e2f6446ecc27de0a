/*
 * Extension helpers for HttpClient calls and their responses. Request bodies and replies go
 * through one shared JSON formatter that uses the project settings. An external-service failure is
 * a 500 response carrying a fixed reason phrase. CheckResponseMessage and CreateException
 * recognise that marker and produce ExternalServiceFailureException with the body. A 401 becomes
 * SecurityException, and any other failure becomes HttpRequestException with the status, URI and
 * body. The synchronous variants block on .Result.
 */
using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Security;
using System.Text;
using System.Threading.Tasks;

namespace Costs.NetUtils
{
  public static class HttpResponseMessageExtension
  {
    private static readonly JsonMediaTypeFormatter formatter;
    /// <summary>
    /// Only this exact reason phrase, set by SetExternalServiceError, marks a response as an
    /// external-service failure; the status code alone is not checked.
    /// </summary>
    private const string _externalErrorPhrase = "External service error";

    static HttpResponseMessageExtension()
    {
      formatter = new JsonMediaTypeFormatter();
      formatter.SerializerSettings = new CostsJsonSerializerSettings();
    }

    public static bool IsExternalServiceError(this HttpResponseMessage message)
    {
      return message.ReasonPhrase == _externalErrorPhrase;
    }

    public static HttpResponseMessage SetExternalServiceError(this HttpResponseMessage message, string content)
    {
      message.Content = new StringContent(content);
      message.StatusCode = System.Net.HttpStatusCode.InternalServerError;
      message.ReasonPhrase = _externalErrorPhrase;

      return message;
    }

    public static HttpResponseMessage Post<T>(this HttpClient client, string url, T value)
    {
      // Blocks the calling thread until the request completes, and task failures surface wrapped
      // in AggregateException.
      return client.PostAsync(url, value, formatter).Result;
    }

    public static Task<HttpResponseMessage> PostAsync<T>(this HttpClient client, string url, T value)
    {
      return client.PostAsync(url, value, formatter);
    }

    public static HttpResponseMessage Put<T>(this HttpClient client, string url, T value)
    {
      return client.PutAsync(url, value, formatter).Result;
    }

    //Используем только при валидных ответах
    public static T GetContent<T>(this HttpResponseMessage response)
    {
      return response.Content.ReadAsAsync<T>(new[] {formatter}).Result;
    }

    //Используем только при валидных ответах
    public static Task<T> GetContentAsync<T>(this HttpResponseMessage response)
    {
      return response.Content.ReadAsAsync<T>(new[] { formatter });
    }

    public static HttpResponseMessage GetResponse(this HttpClient client, string url)
    {
      return client.GetAsync(url).Result;
    }

    /// <summary>
    /// Проверяет ошибку и бросает исключение в случае неуспешного запроса.
    /// </summary>
    /// <param name="response">Post-response.</param>
    public static void CheckResponseMessage(this HttpResponseMessage response)
    {
      if (!response.IsSuccessStatusCode)
      {
        if (response.IsExternalServiceError())
          throw new ExternalServiceFailureException(response.TryGetContent());

        throw response.CreateException();
      }
    }

    public static async Task CheckContentTypeIsJsonAsync(this HttpResponseMessage httpResponse)
    {
      var contentType = httpResponse.Content.Headers.ContentType;

      // A response with no Content-Type header passes. Any other non-JSON media type throws, with
      // the body read into the message.
      if (contentType != null && contentType.MediaType != "application/json")
      {
        var content = await httpResponse.Content.ReadAsStringAsync();
        throw new Exception($"wrong content type:{contentType.MediaType}. Content:{content}");
      }
    }

    public static Exception CreateException(this HttpResponseMessage response)
    {
      // The 401 check comes before the external-service marker, so an unauthorized response always
      // becomes SecurityException.
      if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
        return new SecurityException(response.Content.ReadAsStringAsync().Result);

      //Ошибка внешнего сервиса
      if (response.IsExternalServiceError())
        return new ExternalServiceFailureException(response.TryGetContent());

      var message = new StringBuilder();
      message.AppendFormat("{0} ({1})\n", response.StatusCode, response.ReasonPhrase);
      if (response.RequestMessage != null)
        message.AppendFormat("Uri: {0}\n", response.RequestMessage.RequestUri);

      // An unreadable body yields null and is left out. A message looks like "NotFound (Not
      // Found)\nUri: …\nContent: …".
      var content = response.TryGetContent();
      if (content != null)
        message.AppendFormat("Content: {0}", content);
      var exception = new HttpRequestException(message.ToString());
      exception.Data["Status"] = response.StatusCode;
      exception.Data["ReasonPhrase"] = response.ReasonPhrase;

      return exception;
    }

    public static string TryGetContent(this HttpResponseMessage response)
    {
      try
      {
        // Any failure while reading is swallowed, so building an error report never throws itself.
        return response.Content.ReadAsStringAsync().Result;
      }
      catch (Exception)
      {
        return null;
      }
    }
  }
}
