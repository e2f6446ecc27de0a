/*
 * Checks whether a message is a setTitle action and extracts its trimmed title, returning false
 * instead of throwing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Costs.Presentation.Controls.Messages
{
    public class JsWebViewTitleMessage
    {
        public string? Action { get; set; }

        public JToken? Data { get; set; }
    }

    public static class JsWebViewTitleMessageParser
    {
        public static bool TryGetTitle(Js2NetMessage message, out string? title)
        {
            title = null;

            JsWebViewTitleMessage? typed;
            try
            {
                // A JsonException means the message is not in this shape, so it yields false.
                typed = message.ToObject<JsWebViewTitleMessage>();
            }
            catch (JsonException)
            {
                return false;
            }

            if (typed == null || typed.Action != "setTitle")
            {
                return false;
            }

            // A missing Data or title gives null, and a blank title such as "  " trims to empty,
            // so both return false.
            title = typed.Data?["title"]?.ToObject<string>()?.Trim();
            return !string.IsNullOrEmpty(title);
        }
    }
}
