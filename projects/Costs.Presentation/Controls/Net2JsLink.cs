/*
 * Pushes messages from the application into the page by running a script that calls
 * window.Net2JsLinkAgent.SendMessage with the topic, a fresh GUID and the payload. Register stores
 * the target browser; until it is called, SendMessage does nothing.
 */
namespace Costs.Presentation.Controls
{
    using Newtonsoft.Json;
    using System;

    using CefSharp;

    /// <summary>
    /// NET -> JS link: отвечает за вызовы из приложения в отрендернный CefBrowser
    /// </summary>
    public class Net2JsLink
    {
        private IWebBrowser _browser;

        public void SendMessage(string topic, object message)
        {
            // The payload is serialized to compact JSON and then quoted as a JavaScript string
            // literal, so the page receives text: an object with A = 1 arrives as the string
            // {"A":1}. Reference loops are skipped instead of throwing.
            var jsonMessage = JsonConvert.ToString(JsonConvert.SerializeObject(message, Formatting.None, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore }));
            var uuid = Guid.NewGuid().ToString();
            try
            {
                // A null topic becomes an empty string, and the optional call makes the script do
                // nothing when the page defines no Net2JsLinkAgent.
                var script = $@"window.Net2JsLinkAgent?.SendMessage({JsonConvert.ToString(topic ?? string.Empty)}, ""{uuid}"", {jsonMessage})";
                _browser?.ExecuteScriptAsync(script);
            }
            catch (Exception)
            {
            }
        }

        public void Register(IWebBrowser browser)
        {
            _browser = browser;
        }
    }
}
