/*
 * Renders a multipart POST as text laid out like a raw HTTP request, with request line,
 * Content-Type, Content-Length and body, and passes it to the object-logging service as a string
 * object.
 */
using System.Text;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.PostClient;

namespace Costs.ClientApi.ServerInteraction.Services
{
  internal static class MultipartRequestLogger
  {
    public static void Log(IObjectLoggingService objectLoggingService, string message,
      string requestUrl, MultiPartPostParameters parameters, Encoding encoding,
      string password,
      params object[] args)
    {
      var byteParameters = parameters.ToByteArray();

      var strParameters = encoding.GetString(byteParameters);
      // Every occurrence of the password in the decoded body becomes ***. Content-Length still
      // counts the original bytes.
      var strParametersPswd = string.IsNullOrEmpty(password) ? strParameters : strParameters.Replace(password, "***");
      var strRequestParameter =
        "POST " + requestUrl +
        "\r\nContent-Type: " + parameters.ContentType +
        $"\r\nContent-Length: {byteParameters.Length}\r\n\r\n" +
        strParametersPswd;

      objectLoggingService.LogStringObject(message, strRequestParameter, args);
    }
  }
}
